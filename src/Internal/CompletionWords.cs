/*
 * Declares the native entry points for a completion-words provider: a type query, a constructor,
 * and a pair of calls that attach the provider to a buffer and detach it again.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using GtkSource;

namespace GtkSource.Internal {
	public class CompletionWords {
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_words_get_type")]
		public static extern nuint GetGType ();


		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_words_register")]
		public static extern void Register (IntPtr words, IntPtr buffer);


		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_words_unregister")]
		public static extern void Unregister (IntPtr words, IntPtr buffer);




		/// <summary>
		/// The title goes through a nullable UTF-8 string handle, so null is accepted; the returned
		/// pointer is raw and the caller has to wrap it.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_words_new")]
		public static extern IntPtr New (GLib.Internal.NullableUtf8StringHandle title);
	}
}
