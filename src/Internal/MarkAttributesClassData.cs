namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceMarkAttributesClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct MarkAttributesClassData {
		public GObject.Internal.ObjectClassData ParentClass;
	}
}
