/*
 * Declares static P/Invoke entry points into the GtkSource library for a snippet manager, each
 * taking the manager as a raw pointer. Lookups return raw object pointers or string-array handles,
 * and callers wrap these results themselves.
 */
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	public class SnippetManager {
		[DllImport ("GtkSource", EntryPoint="gtk_source_snippet_manager_get_type")]
		public static extern nuint GetGType();

		[DllImport ("GtkSource", EntryPoint="gtk_source_snippet_manager_get_default")]
		public static extern System.IntPtr GetDefault();

		/// <summary>
		/// The search path comes back through an unowned array handle, while ListGroups returns a
		/// container handle instead.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_snippet_manager_get_search_path")]
		public static extern GLib.Internal.Utf8StringArrayNullTerminatedUnownedHandle GetSearchPath(System.IntPtr self);

		/// <summary>
		/// Group and language are marshalled as nullable strings, but trigger is not, so a trigger
		/// must always be supplied.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_snippet_manager_get_snippet")]
		public static extern System.IntPtr GetSnippet(System.IntPtr self, GLib.Internal.NullableUtf8StringHandle group, GLib.Internal.NullableUtf8StringHandle languageId, GLib.Internal.NonNullableUtf8StringHandle trigger);

		[DllImport ("GtkSource", EntryPoint="gtk_source_snippet_manager_list_all")]
		[Version ("5.6")]
		public static extern System.IntPtr ListAll(System.IntPtr self);

		[DllImport ("GtkSource", EntryPoint="gtk_source_snippet_manager_list_groups")]
		public static extern GLib.Internal.Utf8StringArrayNullTerminatedContainerHandle ListGroups(System.IntPtr self);

		/// <summary>
		/// Unlike GetSnippet, all three filters here accept null, including the trigger prefix.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_snippet_manager_list_matching")]
		public static extern System.IntPtr ListMatching(System.IntPtr self, GLib.Internal.NullableUtf8StringHandle group, GLib.Internal.NullableUtf8StringHandle languageId, GLib.Internal.NullableUtf8StringHandle triggerPrefix);

		[DllImport ("GtkSource", EntryPoint="gtk_source_snippet_manager_set_search_path")]
		public static extern void SetSearchPath(System.IntPtr self, GLib.Internal.Utf8StringArrayNullTerminatedHandle dirs);
	}
}
