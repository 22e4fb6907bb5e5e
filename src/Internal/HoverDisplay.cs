/*
 * Binds the native hover display functions for wrapper code that works with raw pointers. Each
 * call goes through the "GtkSource" library name, which the assembly's import resolver maps to the
 * shared library.
 */
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	/// <summary>
	/// Raw entry points for gtk_source_hover_display_*. Children are widget pointers.
	/// </summary>
	public class HoverDisplay {
		/// <summary>
		/// GType is pointer-sized natively, so nuint fits on both 32-bit and 64-bit.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_hover_display_get_type")]
		public static extern nuint GetGType();

		[DllImport ("GtkSource", EntryPoint="gtk_source_hover_display_append")]
		public static extern void Append(System.IntPtr self, System.IntPtr child);

		/// <summary>
		/// The child goes in directly after the sibling that is already in the display.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_hover_display_insert_after")]
		public static extern void InsertAfter(System.IntPtr self, System.IntPtr child, System.IntPtr sibling);

		[DllImport ("GtkSource", EntryPoint="gtk_source_hover_display_prepend")]
		public static extern void Prepend(System.IntPtr self, System.IntPtr child);

		[DllImport ("GtkSource", EntryPoint="gtk_source_hover_display_remove")]
		public static extern void Remove(System.IntPtr self, System.IntPtr child);
	}
}
