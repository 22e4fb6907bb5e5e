using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	/// <summary>
	/// Raw entry points for gtk_source_mark_*.
	/// </summary>
	public class Mark {
		[DllImport ("GtkSource", EntryPoint="gtk_source_mark_get_type")]
		public static extern nuint GetGType();
	}
}
