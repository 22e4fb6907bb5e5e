/*
 * P/Invoke entry points for snippet contexts, each taking the context pointer as self. Keys,
 * values, input and the line prefix go in as non-nullable UTF-8 handles.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal
{
    public class SnippetContext
    {
        #region Methods
        /// <summary>
        /// Returns the context GType id as a pointer-sized unsigned value.
        /// </summary>
        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_context_get_type")]
        public static extern UIntPtr GetGType();

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_context_clear_variables")]
        public static extern void ClearVariables(IntPtr self);

        /// <summary>
        /// Returns an owned string handle, so managed code frees the expanded text once the handle
        /// is released, unlike the unowned strings from GetVariable.
        /// </summary>
        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_context_expand")]
        public static extern GLib.Internal.NonNullableUtf8StringOwnedHandle Expand(IntPtr self, GLib.Internal.NonNullableUtf8StringHandle input);

        /// <summary>
        /// The result is marshalled as nullable, so it can come back as a zero pointer.
        /// </summary>
        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_context_get_variable")]
        public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetVariable(IntPtr self, GLib.Internal.NonNullableUtf8StringHandle key);

        /// <summary>
        /// Takes the same argument shapes as SetVariable: a key and a value, both non-nullable.
        /// </summary>
        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_context_set_constant")]
        public static extern void SetConstant(IntPtr self, GLib.Internal.NonNullableUtf8StringHandle key, GLib.Internal.NonNullableUtf8StringHandle value);

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_context_set_line_prefix")]
        public static extern void SetLinePrefix(IntPtr self, GLib.Internal.NonNullableUtf8StringHandle linePrefix);

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_context_set_tab_width")]
        public static extern void SetTabWidth(IntPtr self, int tabWidth);

        /// <summary>
        /// By default bool marshals as a four-byte integer, which matches gboolean.
        /// </summary>
        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_context_set_use_spaces")]
        public static extern void SetUseSpaces(IntPtr self, bool useSpaces);

        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_context_set_variable")]
        public static extern void SetVariable(IntPtr self, GLib.Internal.NonNullableUtf8StringHandle key, GLib.Internal.NonNullableUtf8StringHandle value);

        /// <summary>
        /// Returns the new context as a bare pointer that the caller must wrap.
        /// </summary>
        [DllImport("GtkSource", EntryPoint = "gtk_source_snippet_context_new")]
        public static extern IntPtr New();
        #endregion
    }
}
