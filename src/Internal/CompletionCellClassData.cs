namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceCompletionCellClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct CompletionCellClassData {
		public Gtk.Internal.WidgetClassData ParentClass;
	}
}
