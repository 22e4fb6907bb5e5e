namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceGutterClass, a final type that adds nothing to its widget class.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct GutterClassData {
		public Gtk.Internal.WidgetClassData ParentClass;
	}
}
