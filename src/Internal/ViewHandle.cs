namespace GtkSource.Internal {
	using System;

	/// <summary>
	/// Typed text view handle for source views; lifetime handling comes from its base.
	/// </summary>
	public class ViewHandle : Gtk.Internal.TextViewHandle {
		public ViewHandle (IntPtr handle) : base (handle) {}
	}
}
