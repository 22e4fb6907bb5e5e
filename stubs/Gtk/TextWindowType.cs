// Stand-in for the managed GObject runtime: GtkTextWindowType, the areas of a GtkTextView.
namespace Gtk
{
	public enum TextWindowType
	{
		Widget = 1,
		Text = 2,
		Left = 3,
		Right = 4,
		Top = 5,
		Bottom = 6
	}
}
