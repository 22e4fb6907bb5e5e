/*
 * Declares the native calls for character encodings. Three lookups (the current encoding, the
 * encoding for a charset name, and UTF-8) return unowned handles, so disposing them frees nothing.
 * Copy returns an owned handle instead.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using GtkSource;

namespace GtkSource.Internal {
	public class Encoding {
		[DllImport("GtkSource", EntryPoint = "gtk_source_encoding_get_type")]
		public static extern nuint GetGType ();



		[DllImport("GtkSource", EntryPoint = "gtk_source_encoding_get_current")]
		public static extern EncodingUnownedHandle GetCurrent ();


		[DllImport("GtkSource", EntryPoint = "gtk_source_encoding_get_from_charset")]
		public static extern EncodingUnownedHandle GetFromCharset (GLib.Internal.NonNullableUtf8StringHandle charset);


		[DllImport("GtkSource", EntryPoint = "gtk_source_encoding_get_utf8")]
		public static extern EncodingUnownedHandle GetUtf8 ();


		[DllImport("GtkSource", EntryPoint = "gtk_source_encoding_copy")]
		public static extern EncodingOwnedHandle Copy (EncodingHandle enc);


		/// <summary>
		/// Takes the base handle type, so either an owned or an unowned encoding can be passed in.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_encoding_free")]
		public static extern void Free (EncodingHandle enc);


		[DllImport("GtkSource", EntryPoint = "gtk_source_encoding_get_charset")]
		public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetCharset (EncodingHandle enc);


		[DllImport("GtkSource", EntryPoint = "gtk_source_encoding_get_name")]
		public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetName (EncodingHandle enc);


		[DllImport("GtkSource", EntryPoint = "gtk_source_encoding_to_string")]
		public static extern GLib.Internal.NonNullableUtf8StringOwnedHandle ToString (EncodingHandle enc);
	}
}
