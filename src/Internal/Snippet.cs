/*
 * P/Invoke entry points into the GtkSource native library for snippets, each taking the raw
 * snippet pointer first. Strings come back as unowned UTF-8 handles, so managed code does not free
 * them, and they go in as UTF-8 handles that the marshaller converts. Chunks and contexts come
 * back as bare IntPtr values that callers must wrap themselves.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal
{
    public class Snippet
    {
        #region Methods
        /// <summary>
        /// Returns the registered GType id as a pointer-sized unsigned value.
        /// </summary>
        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_get_type")]
        public static extern UIntPtr GetGType();

        /// <summary>
        /// Both arguments are bare pointers, so the caller must keep the managed owners of the
        /// snippet and chunk alive for the duration of the call.
        /// </summary>
        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_add_chunk")]
        public static extern void AddChunk(IntPtr snippet, IntPtr chunk);

        /// <summary>
        /// Returns a bare pointer, and wrapping it is left to the caller.
        /// </summary>
        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_copy")]
        public static extern IntPtr Copy(IntPtr snippet);

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_get_context")]
        public static extern IntPtr GetContext(IntPtr snippet);

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_get_description")]
        public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetDescription(IntPtr snippet);

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_get_focus_position")]
        public static extern int GetFocusPosition(IntPtr snippet);

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_get_language_id")]
        public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetLanguageId(IntPtr snippet);

        /// <summary>
        /// Returns the count as a uint, matching the uint index that GetNthChunk takes.
        /// </summary>
        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_get_n_chunks")]
        public static extern uint GetNChunks(IntPtr snippet);

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_get_name")]
        public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetName(IntPtr snippet);

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_get_nth_chunk")]
        public static extern IntPtr GetNthChunk(IntPtr snippet, uint nth);

        /// <summary>
        /// The trigger is marshalled as nullable, unlike the name, description and language id
        /// getters, so it can come back as a zero pointer.
        /// </summary>
        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_get_trigger")]
        public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetTrigger(IntPtr snippet);

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_set_description")]
        public static extern void SetDescription(IntPtr snippet, GLib.Internal.NonNullableUtf8StringHandle description);

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_set_language_id")]
        public static extern void SetLanguageId(IntPtr snippet, GLib.Internal.NonNullableUtf8StringHandle languageId);

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_set_name")]
        public static extern void SetName(IntPtr snippet, GLib.Internal.NonNullableUtf8StringHandle name);

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_set_trigger")]
        public static extern void SetTrigger(IntPtr snippet, GLib.Internal.NonNullableUtf8StringHandle trigger);

        /// <summary>
        /// Both arguments are nullable here, while the matching setters above take non-nullable
        /// strings.
        /// </summary>
        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_new")]
        public static extern IntPtr New(GLib.Internal.NullableUtf8StringHandle trigger, GLib.Internal.NullableUtf8StringHandle languageId);

        /// <summary>
        /// The Version attribute marks this entry as needing 5.6. A GError set by the native call
        /// arrives in error as an owned handle, which managed code then frees.
        /// </summary>
        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_new_parsed")]
        [Version("5.6")]
        public static extern IntPtr NewParsed(GLib.Internal.NonNullableUtf8StringHandle text, out GLib.Internal.ErrorOwnedHandle error);
        #endregion
    }
}
