/*
 * Binds the native text gutter renderer, which draws plain text or Pango markup per line. It also
 * binds calls that measure a string without setting it.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	/// <summary>
	/// Raw entry points for gtk_source_gutter_renderer_text_*. The renderer argument is the native
	/// renderer pointer.
	/// </summary>
	public class GutterRendererText {
		[DllImport ("GtkSource", EntryPoint="gtk_source_gutter_renderer_text_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Returns a new renderer with a floating reference.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_gutter_renderer_text_new")]
		public static extern IntPtr New();

		/// <summary>
		/// Measure and MeasureMarkup write the size the given text would take into width and
		/// height.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_gutter_renderer_text_measure")]
		public static extern void Measure(IntPtr renderer, GLib.Internal.NonNullableUtf8StringHandle text, out int width, out int height);

		[DllImport ("GtkSource", EntryPoint="gtk_source_gutter_renderer_text_measure_markup")]
		public static extern void MeasureMarkup(IntPtr renderer, GLib.Internal.NonNullableUtf8StringHandle markup, out int width, out int height);

		/// <summary>
		/// length is the byte count of the UTF-8 text, and -1 means the whole string up to its
		/// terminator.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_gutter_renderer_text_set_markup")]
		public static extern void SetMarkup(IntPtr renderer, GLib.Internal.NonNullableUtf8StringHandle markup, int length);

		[DllImport ("GtkSource", EntryPoint="gtk_source_gutter_renderer_text_set_text")]
		public static extern void SetText(IntPtr renderer, GLib.Internal.NonNullableUtf8StringHandle text, int length);
	}
}
