using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	/// <summary>
	/// Raw entry points for gtk_source_view_*.
	/// </summary>
	public class View {
		[DllImport ("GtkSource", EntryPoint="gtk_source_view_get_type")]
		public static extern nuint GetGType();
	}
}
