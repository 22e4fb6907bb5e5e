// Stand-in for the managed GObject runtime: the names of Debian's native libraries it calls.
namespace GLib.Internal
{
	internal static class Libs
	{
		public const string GLib = "libglib-2.0.so.0";
		public const string GObject = "libgobject-2.0.so.0";
		public const string Gio = "libgio-2.0.so.0";
		public const string Gtk = "libgtk-4.so.1";
		public const string Pango = "libpango-1.0.so.0";
		public const string GdkPixbuf = "libgdk_pixbuf-2.0.so.0";
	}
}
