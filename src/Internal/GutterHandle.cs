using GObject.Internal;
using System;
namespace GtkSource.Internal {
	/// <summary>
	/// An opaque structure for the #GtkSourceGutter class.
	/// </summary>
    public class GutterHandle : Gtk.Internal.WidgetHandle
    {
		/// <summary>
		/// Derives from WidgetHandle because the gutter is a GTK widget.
		/// </summary>
		public GutterHandle (IntPtr handle) : base (handle)
		{
		}

    }
}
