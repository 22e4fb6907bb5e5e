/*
 * Declares static P/Invoke bindings to the native completion functions and keeps no state. Two
 * static fuzzy helpers work on strings alone. Every other call except the type query takes the
 * completion object as a raw pointer first. Providers, the buffer and the view travel as bare
 * pointers.
 */
namespace GtkSource.Internal {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.InteropServices;
	
	public class Completion {
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_get_type")]
		public static extern nuint GetGType();
		
		/// <summary>
		/// The Pango attribute list comes back wrapped in an owned handle type, and casefoldQuery
		/// must be non-null.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_fuzzy_highlight")]
		public static extern Pango.Internal.AttrListOwnedHandle FuzzyHighlight(GLib.Internal.NonNullableUtf8StringHandle haystack, GLib.Internal.NonNullableUtf8StringHandle casefoldQuery);
		
		/// <summary>
		/// haystack may be null but the needle may not; priority is written through the out
		/// parameter.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_fuzzy_match")]
		public static extern bool FuzzyMatch(GLib.Internal.NullableUtf8StringHandle haystack, GLib.Internal.NonNullableUtf8StringHandle casefoldNeedle, out uint priority);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_add_provider")]
		public static extern void AddProvider(IntPtr self, IntPtr provider);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_block_interactive")]
		public static extern void BlockInteractive(IntPtr self);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_get_buffer")]
		public static extern IntPtr GetBuffer(IntPtr self);
		
		/// <summary>
		/// Page size crosses as an unsigned 32-bit value on both the getter and the setter, so
		/// negative sizes cannot be expressed.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_get_page_size")]
		public static extern uint GetPageSize(IntPtr self);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_get_view")]
		public static extern IntPtr GetView(IntPtr self);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_hide")]
		public static extern void Hide(IntPtr self);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_remove_provider")]
		public static extern void RemoveProvider(IntPtr self, IntPtr provider);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_set_page_size")]
		public static extern void SetPageSize(IntPtr self, uint pageSize);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_show")]
		public static extern void Show(IntPtr self);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_unblock_interactive")]
		public static extern void UnblockInteractive(IntPtr self);
	}
}
