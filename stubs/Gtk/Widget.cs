// Stand-in for the managed GObject runtime: GtkWidget and GtkTextView over libgtk-4, and
// gtk_init for widget use.
using System;
using System.Runtime.InteropServices;
using GLib.Internal;

namespace Gtk
{
	public static class Functions
	{
		[DllImport(Libs.Gtk, EntryPoint = "gtk_init")]
		public static extern void Init();
	}

	public class Widget : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory
	{
		[DllImport(Libs.Gtk)] static extern nuint gtk_widget_get_type();

		protected Widget(Internal.WidgetHandle handle) : base(handle) { }
		protected Widget(GObject.CreationData data) : base(data) { }

		public static GObject.Type GetGType() => gtk_widget_get_type();

		static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownsHandle)
		{
			var result = new Widget(new Internal.WidgetHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(result);
			return result;
		}
	}

	public class TextView : Widget, GObject.GTypeProvider, GObject.InstanceFactory
	{
		[DllImport(Libs.Gtk)] static extern nuint gtk_text_view_get_type();

		protected TextView(Internal.TextViewHandle handle) : base(handle) { }

		public static new GObject.Type GetGType() => gtk_text_view_get_type();

		static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownsHandle)
		{
			var result = new TextView(new Internal.TextViewHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(result);
			return result;
		}
	}
}

namespace Gtk.Internal
{
	public class WidgetHandle : GObject.Internal.InitiallyUnownedHandle
	{
		public WidgetHandle(IntPtr handle) : base(handle) { }
	}

	public class TextViewHandle : WidgetHandle
	{
		public TextViewHandle(IntPtr handle) : base(handle) { }
	}
}
