/*
 * Binds queries on a native hover context: its view and buffer, the iter under the hover and the
 * bounds around it.
 */
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	/// <summary>
	/// Raw entry points for gtk_source_hover_context_*. The view and buffer come back unowned.
	/// </summary>
	public class HoverContext {
		[DllImport ("GtkSource", EntryPoint="gtk_source_hover_context_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// GetBounds and GetIter write into caller-supplied text iters and return a bool saying
		/// whether a position was written.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_hover_context_get_bounds")]
		public static extern bool GetBounds(System.IntPtr self, Gtk.Internal.TextIterHandle begin, Gtk.Internal.TextIterHandle end);

		/// <summary>
		/// GetBuffer and GetView add no reference to the pointer they return.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_hover_context_get_buffer")]
		public static extern System.IntPtr GetBuffer(System.IntPtr self);

		[DllImport ("GtkSource", EntryPoint="gtk_source_hover_context_get_iter")]
		public static extern bool GetIter(System.IntPtr self, Gtk.Internal.TextIterHandle iter);

		[DllImport ("GtkSource", EntryPoint="gtk_source_hover_context_get_view")]
		public static extern System.IntPtr GetView(System.IntPtr self);
	}
}
