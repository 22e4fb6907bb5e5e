namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceGutterRendererPixbufClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public unsafe struct GutterRendererPixbufClassData {
		public GutterRendererClassData ParentClass;
		fixed long _reserved[10];
	}
}
