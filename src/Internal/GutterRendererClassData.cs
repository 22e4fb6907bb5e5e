namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceGutterRendererClass: the widget class, eight virtual methods and
	/// twenty reserved pointers.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public unsafe struct GutterRendererClassData {
		public Gtk.Internal.WidgetClassData ParentClass;
		fixed long _vfuncs[8];
		fixed long _reserved[20];
	}
}
