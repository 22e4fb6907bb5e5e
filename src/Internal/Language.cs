/*
 * Binds the native language query functions, and each accessor after GetGType takes the raw
 * language pointer. The return type encodes ownership. String arrays come back in owned handles
 * that free them. Single strings come back unowned, stay owned by the language, and are read
 * without being freed.
 */
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	/// <summary>
	/// Raw entry points for gtk_source_language_*. The language argument is the native language
	/// pointer.
	/// </summary>
	public class Language {
		[DllImport ("GtkSource", EntryPoint="gtk_source_language_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Returns a newly allocated array that the owned handle frees.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_language_get_globs")]
		public static extern GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle GetGlobs(System.IntPtr language);

		/// <summary>
		/// By default bool marshals as a 4-byte value, which matches gboolean.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_language_get_hidden")]
		public static extern bool GetHidden(System.IntPtr language);

		[DllImport ("GtkSource", EntryPoint="gtk_source_language_get_id")]
		public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetId(System.IntPtr language);

		/// <summary>
		/// The key goes in as a non-nullable string handle, but the result handle is nullable, so a
		/// missing value can come back as null.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_language_get_metadata")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetMetadata(System.IntPtr language, GLib.Internal.NonNullableUtf8StringHandle name);

		[DllImport ("GtkSource", EntryPoint="gtk_source_language_get_mime_types")]
		public static extern GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle GetMimeTypes(System.IntPtr language);

		[DllImport ("GtkSource", EntryPoint="gtk_source_language_get_name")]
		public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetName(System.IntPtr language);

		[DllImport ("GtkSource", EntryPoint="gtk_source_language_get_section")]
		public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetSection(System.IntPtr language);

		/// <summary>
		/// Same shape as GetMetadata: a style id goes in, and a string that may be null comes out.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_language_get_style_fallback")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetStyleFallback(System.IntPtr language, GLib.Internal.NonNullableUtf8StringHandle styleId);

		[DllImport ("GtkSource", EntryPoint="gtk_source_language_get_style_ids")]
		public static extern GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle GetStyleIds(System.IntPtr language);

		/// <summary>
		/// Follows the same pattern to get the display name for a style id.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_language_get_style_name")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetStyleName(System.IntPtr language, GLib.Internal.NonNullableUtf8StringHandle styleId);
	}
}
