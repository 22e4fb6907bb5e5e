namespace GtkSource.Internal {
	using System;

	/// <summary>
	/// Typed widget handle for hover display instances. Reference handling is inherited unchanged.
	/// </summary>
	public class HoverDisplayHandle : Gtk.Internal.WidgetHandle {
		public HoverDisplayHandle (IntPtr handle) : base (handle) {}
	}
}
