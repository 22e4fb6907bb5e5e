/*
 * Declares P/Invoke bindings for the chooser button's type lookup and constructor, which returns
 * the new button as a raw pointer.
 */
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	public class StyleSchemeChooserButton {
		[DllImport ("GtkSource", EntryPoint="gtk_source_style_scheme_chooser_button_get_type")]
		public static extern nuint GetGType();

		[DllImport ("GtkSource", EntryPoint="gtk_source_style_scheme_chooser_button_new")]
		public static extern System.IntPtr New();
	}
}
