// Stand-in for the managed GObject runtime: GtkUnit of libgtk-4.
namespace Gtk
{
	public enum Unit
	{
		None = 0,
		Points = 1,
		Inch = 2,
		Mm = 3
	}
}
