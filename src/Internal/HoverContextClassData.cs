namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceHoverContextClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct HoverContextClassData {
		public GObject.Internal.ObjectClassData ParentClass;
	}
}
