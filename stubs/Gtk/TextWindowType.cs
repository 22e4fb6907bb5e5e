// Stand-in for the managed GObject runtime: GtkTextWindowType, the areas of a GtkTextView.
namespace Gtk
{
	/// <summary>GtkTextWindowType; only the values in use are named.</summary>
	public enum TextWindowType
	{
		Left = 3
	}
}
