/*
 * Declares P/Invoke bindings into the GtkSource library for a style's type lookup, applying it to
 * a tag, and copying it, all through raw pointers.
 */
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	public class Style {
		[DllImport ("GtkSource", EntryPoint="gtk_source_style_get_type")]
		public static extern nuint GetGType();

		[DllImport ("GtkSource", EntryPoint="gtk_source_style_apply")]
		public static extern void Apply(System.IntPtr style, System.IntPtr tag);

		[DllImport ("GtkSource", EntryPoint="gtk_source_style_copy")]
		public static extern System.IntPtr Copy(System.IntPtr style);
	}
}
