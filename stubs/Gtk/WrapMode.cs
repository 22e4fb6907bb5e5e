// Stand-in for the managed GObject runtime: GtkWrapMode of libgtk-4.
namespace Gtk
{
	public enum WrapMode
	{
		None = 0,
		Char = 1,
		Word = 2,
		WordChar = 3
	}
}
