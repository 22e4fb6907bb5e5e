namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceHoverClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct HoverClassData {
		public GObject.Internal.ObjectClassData ParentClass;
	}
}
