namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceHoverDisplayClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct HoverDisplayClassData {
		public Gtk.Internal.WidgetClassData ParentClass;
	}
}
