namespace GtkSource.Internal {
	using System;

	/// <summary>
	/// Native gutter renderers are widgets, so ownership handling comes from the widget handle.
	/// </summary>
	public class GutterRendererHandle : Gtk.Internal.WidgetHandle {
		public GutterRendererHandle (IntPtr handle) : base (handle) {}
	}
}
