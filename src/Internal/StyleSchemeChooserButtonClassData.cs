/*
 * Mirrors the native chooser button class struct field by field so it can be read through a
 * pointer.
 */
namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceStyleSchemeChooserButtonClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public unsafe struct StyleSchemeChooserButtonClassData {
		/// <summary>
		/// Parent must stay first, since the layout is sequential and the struct starts with the
		/// button class.
		/// </summary>
		public Gtk.Internal.ButtonClassData Parent;
		/// <summary>
		/// Ten 64-bit slots add 80 bytes after Parent; they are private and nothing shown reads
		/// them.
		/// </summary>
		fixed long _reserved[10];
	}
}
