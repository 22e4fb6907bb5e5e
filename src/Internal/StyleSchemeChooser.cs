/*
 * Declares P/Invoke bindings for getting and setting the style scheme of a chooser, with both the
 * chooser and the scheme passed as raw pointers.
 */
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	public class StyleSchemeChooser {
		[DllImport ("GtkSource", EntryPoint="gtk_source_style_scheme_chooser_get_type")]
		public static extern nuint GetGType();

		[DllImport ("GtkSource", EntryPoint="gtk_source_style_scheme_chooser_get_style_scheme")]
		public static extern System.IntPtr GetStyleScheme(System.IntPtr chooser);

		[DllImport ("GtkSource", EntryPoint="gtk_source_style_scheme_chooser_set_style_scheme")]
		public static extern void SetStyleScheme(System.IntPtr chooser, System.IntPtr scheme);
	}
}
