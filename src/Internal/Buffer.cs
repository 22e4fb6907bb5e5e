/*
 * Declares static P/Invoke bindings to the native GtkSource buffer functions and keeps no state.
 * Apart from the type query and the two constructors, each call takes the buffer as a raw pointer
 * first. Text ranges travel as TextIterHandle pairs. Strings travel as UTF-8 string handles, whose
 * nullable or non-nullable type states whether null may be passed. Languages, style schemes and
 * tag tables travel as bare pointers.
 */
namespace GtkSource.Internal {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.InteropServices;
	
	public class Buffer {
		[DllImport("GtkSource", EntryPoint = "gtk_source_buffer_get_type")]
		public static extern nuint GetGType();
		
		/// <summary>
		/// The two iterators bound the range the change applies to, and caseType selects the
		/// conversion.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_buffer_change_case")]
		public static extern void ChangeCase(IntPtr buffer, ChangeCaseType caseType, Gtk.Internal.TextIterHandle start, Gtk.Internal.TextIterHandle end);
		
		/// <summary>
		/// The two handle types allow a null name but require a category; the new mark comes back
		/// as an untyped pointer.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_buffer_create_source_mark")]
		public static extern IntPtr CreateSourceMark(IntPtr buffer, GLib.Internal.NullableUtf8StringHandle name, GLib.Internal.NonNullableUtf8StringHandle category, Gtk.Internal.TextIterHandle where);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_buffer_ensure_highlight")]
		public static extern void EnsureHighlight(IntPtr buffer, Gtk.Internal.TextIterHandle start, Gtk.Internal.TextIterHandle end);
		
		/// <summary>
		/// The array comes back wrapped in an owned, null-terminated UTF-8 string array handle type
		/// rather than a raw pointer.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_buffer_get_context_classes_at_iter")]
		public static extern GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle GetContextClassesAtIter(IntPtr buffer, Gtk.Internal.TextIterHandle iter);
		
		/// <summary>
		/// Default bool marshalling treats the native value as a 4-byte integer, which matches
		/// gboolean; the same applies to every bool parameter and return in this class.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_buffer_get_highlight_matching_brackets")]
		public static extern bool GetHighlightMatchingBrackets(IntPtr buffer);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_buffer_get_highlight_syntax")]
		public static extern bool GetHighlightSyntax(IntPtr buffer);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_buffer_get_implicit_trailing_newline")]
		public static extern bool GetImplicitTrailingNewline(IntPtr buffer);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_buffer_get_language")]
		public static extern IntPtr GetLanguage(IntPtr buffer);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_buffer_get_loading")]
		public static extern bool GetLoading(IntPtr buffer);
		
		/// <summary>
		/// The Version attribute records which library release added this symbol, and a native
		/// library without it throws EntryPointNotFoundException on the first call.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_buffer_get_markup")]
		[Version("5.18")]
		public static extern GLib.Internal.NonNullableUtf8StringOwnedHandle GetMarkup(IntPtr buffer, Gtk.Internal.TextIterHandle start, Gtk.Internal.TextIterHandle end);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_buffer_get_style_scheme")]
		public static extern IntPtr GetStyleScheme(IntPtr buffer);
		
		/// <summary>
		/// contextClass uses the non-nullable string handle, so a name must always be supplied.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_buffer_iter_has_context_class")]
		public static extern bool IterHasContextClass(IntPtr buffer, Gtk.Internal.TextIterHandle iter, GLib.Internal.NonNullableUtf8StringHandle contextClass);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_buffer_join_lines")]
		public static extern void JoinLines(IntPtr buffer, Gtk.Internal.TextIterHandle start, Gtk.Internal.TextIterHandle end);
		
		/// <summary>
		/// Unlike CreateSourceMark, the category here is nullable, so null may be passed.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_buffer_remove_source_marks")]
		public static extern void RemoveSourceMarks(IntPtr buffer, Gtk.Internal.TextIterHandle start, Gtk.Internal.TextIterHandle end, GLib.Internal.NullableUtf8StringHandle category);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_buffer_set_highlight_matching_brackets")]
		public static extern void SetHighlightMatchingBrackets(IntPtr buffer, bool highlight);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_buffer_set_highlight_syntax")]
		public static extern void SetHighlightSyntax(IntPtr buffer, bool highlight);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_buffer_set_implicit_trailing_newline")]
		public static extern void SetImplicitTrailingNewline(IntPtr buffer, bool implicitTrailingNewline);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_buffer_set_language")]
		public static extern void SetLanguage(IntPtr buffer, IntPtr language);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_buffer_set_style_scheme")]
		public static extern void SetStyleScheme(IntPtr buffer, IntPtr scheme);
		
		/// <summary>
		/// flags and the int column are passed through unchanged alongside the iterator range.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_buffer_sort_lines")]
		public static extern void SortLines(IntPtr buffer, Gtk.Internal.TextIterHandle start, Gtk.Internal.TextIterHandle end, SortFlags flags, int column);
		
		/// <summary>
		/// table is a bare pointer, and the new buffer returns as an untyped pointer for the caller
		/// to wrap.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_buffer_new")]
		public static extern IntPtr New(IntPtr table);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_buffer_new_with_language")]
		public static extern IntPtr NewWithLanguage(IntPtr language);
	}
}
