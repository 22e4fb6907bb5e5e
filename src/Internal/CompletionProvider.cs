using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	/// <summary>
	/// Raw entry points for gtk_source_completion_provider_*.
	/// </summary>
	public class CompletionProvider {
		[DllImport ("GtkSource", EntryPoint="gtk_source_completion_provider_get_type")]
		public static extern nuint GetGType();
	}
}
