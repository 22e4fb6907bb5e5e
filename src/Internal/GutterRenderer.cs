using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	/// <summary>
	/// Raw entry points for gtk_source_gutter_renderer_*.
	/// </summary>
	public class GutterRenderer {
		[DllImport ("GtkSource", EntryPoint="gtk_source_gutter_renderer_get_type")]
		public static extern nuint GetGType();
	}
}
