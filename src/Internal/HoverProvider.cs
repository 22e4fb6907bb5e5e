using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	/// <summary>
	/// Raw entry points for the hover provider interface.
	/// </summary>
	public class HoverProvider {
		[DllImport ("GtkSource", EntryPoint="gtk_source_hover_provider_get_type")]
		public static extern nuint GetGType();

		[DllImport ("GtkSource", EntryPoint="gtk_source_hover_provider_populate_finish")]
		public static extern bool PopulateFinish(System.IntPtr self, System.IntPtr result, out GLib.Internal.ErrorOwnedHandle error);
	}
}
