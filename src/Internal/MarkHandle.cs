/*
 * Typed handle for source marks, inheriting all behaviour from TextMarkHandle.
 */
namespace GtkSource.Internal {
	using System;

	public class MarkHandle : Gtk.Internal.TextMarkHandle {
		public MarkHandle (IntPtr handle) : base (handle) {}
	}
}
