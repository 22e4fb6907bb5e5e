/*
 * Declares P/Invoke bindings into the GtkSource library for reading a style scheme's properties
 * and looking up styles by id, each passing the scheme as a raw pointer.
 */
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	public class StyleScheme {
		[DllImport ("GtkSource", EntryPoint="gtk_source_style_scheme_get_type")]
		public static extern nuint GetGType();

		[DllImport ("GtkSource", EntryPoint="gtk_source_style_scheme_get_authors")]
		public static extern GLib.Internal.Utf8StringArrayNullTerminatedUnownedHandle GetAuthors(System.IntPtr scheme);

		/// <summary>
		/// Description, filename and metadata lookups return nullable string handles, while id and
		/// name return non-nullable ones.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_style_scheme_get_description")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetDescription(System.IntPtr scheme);

		[DllImport ("GtkSource", EntryPoint="gtk_source_style_scheme_get_filename")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetFilename(System.IntPtr scheme);

		[DllImport ("GtkSource", EntryPoint="gtk_source_style_scheme_get_id")]
		public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetId(System.IntPtr scheme);

		/// <summary>
		/// The metadata name argument is non-nullable even though the result may be null.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_style_scheme_get_metadata")]
		[Version ("5.4")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetMetadata(System.IntPtr scheme, GLib.Internal.NonNullableUtf8StringHandle name);

		[DllImport ("GtkSource", EntryPoint="gtk_source_style_scheme_get_name")]
		public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetName(System.IntPtr scheme);

		/// <summary>
		/// The style id must be non-null; the result is a raw pointer that callers wrap themselves.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_style_scheme_get_style")]
		public static extern System.IntPtr GetStyle(System.IntPtr scheme, GLib.Internal.NonNullableUtf8StringHandle styleId);
	}
}
