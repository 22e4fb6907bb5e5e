namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceMarkClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public unsafe struct MarkClassData {
		public Gtk.Internal.TextMarkClassData ParentClass;
		fixed long _reserved[10];
	}
}
