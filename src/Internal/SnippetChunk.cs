/*
 * P/Invoke entry points for snippet chunks, following the same pattern: the chunk pointer comes
 * first, strings are read through unowned UTF-8 handles and written through UTF-8 handles, and
 * contexts pass as raw pointers.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal
{
    public class SnippetChunk
    {
        #region Methods
        /// <summary>
        /// Returns the chunk GType id as a pointer-sized unsigned value.
        /// </summary>
        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_chunk_get_type")]
        public static extern UIntPtr GetGType();

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_chunk_copy")]
        public static extern IntPtr Copy(IntPtr chunk);

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_chunk_get_context")]
        public static extern IntPtr GetContext(IntPtr chunk);

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_chunk_get_focus_position")]
        public static extern int GetFocusPosition(IntPtr chunk);

        /// <summary>
        /// Spec is the only nullable string getter here, while text and tooltip text are
        /// non-nullable.
        /// </summary>
        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_chunk_get_spec")]
        public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetSpec(IntPtr chunk);

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_chunk_get_text")]
        public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetText(IntPtr chunk);

        /// <summary>
        /// By default bool marshals as a four-byte integer, which matches the gboolean the native
        /// call returns. The same holds for SetTextSet.
        /// </summary>
        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_chunk_get_text_set")]
        public static extern bool GetTextSet(IntPtr chunk);

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_chunk_get_tooltip_text")]
        public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetTooltipText(IntPtr chunk);

        /// <summary>
        /// The context is passed as a bare pointer, so the caller must keep its managed owner alive
        /// across the call.
        /// </summary>
        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_chunk_set_context")]
        public static extern void SetContext(IntPtr chunk, IntPtr context);

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_chunk_set_focus_position")]
        public static extern void SetFocusPosition(IntPtr chunk, int focusPosition);

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_chunk_set_spec")]
        public static extern void SetSpec(IntPtr chunk, GLib.Internal.NonNullableUtf8StringHandle spec);

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_chunk_set_text")]
        public static extern void SetText(IntPtr chunk, GLib.Internal.NonNullableUtf8StringHandle text);

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_chunk_set_text_set")]
        public static extern void SetTextSet(IntPtr chunk, bool textSet);

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_chunk_set_tooltip_text")]
        public static extern void SetTooltipText(IntPtr chunk, GLib.Internal.NonNullableUtf8StringHandle tooltipText);

        /// <summary>
        /// Takes no arguments and returns the new chunk as a bare pointer.
        /// </summary>
        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_chunk_new")]
        public static extern IntPtr New();
        #endregion
    }
}
