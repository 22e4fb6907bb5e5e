namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceGutterRendererTextClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public unsafe struct GutterRendererTextClassData {
		public GutterRendererClassData ParentClass;
		fixed long _reserved[10];
	}
}
