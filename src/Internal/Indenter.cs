/*
 * Binds the native indenter interface functions through the "GtkSource" library name.
 */
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	/// <summary>
	/// Raw entry points for the indenter interface.
	/// </summary>
	public class Indenter {
		[DllImport ("GtkSource", EntryPoint="gtk_source_indenter_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// By default bool marshals as a 4-byte value, which matches the native gboolean result.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_indenter_is_trigger")]
		public static extern bool IsTrigger(System.IntPtr self, System.IntPtr view, Gtk.Internal.TextIterHandle location, Gdk.ModifierType state, uint keyval);
	}
}
