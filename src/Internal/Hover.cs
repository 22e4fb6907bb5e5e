/*
 * Binds the native hover object, adding and removing providers by raw pointer. The managed side
 * keeps no provider list of its own.
 */
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	/// <summary>
	/// Raw entry points for gtk_source_hover_*.
	/// </summary>
	public class Hover {
		[DllImport ("GtkSource", EntryPoint="gtk_source_hover_get_type")]
		public static extern nuint GetGType();

		[DllImport ("GtkSource", EntryPoint="gtk_source_hover_add_provider")]
		public static extern void AddProvider(System.IntPtr self, System.IntPtr provider);

		[DllImport ("GtkSource", EntryPoint="gtk_source_hover_remove_provider")]
		public static extern void RemoveProvider(System.IntPtr self, System.IntPtr provider);
	}
}
