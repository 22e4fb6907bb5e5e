// Stand-in for the managed GObject runtime: GtkWidget and GtkTextView over libgtk-4, the
// widget and button class layouts, and gtk_init for widget use.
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

	public class Widget : GObject.Object
	{
		protected Widget(Internal.WidgetHandle handle) : base(handle) { }
		protected Widget(GObject.CreationData data) : base(data) { }
	}

	public class TextView : Widget, GObject.InstanceFactory
	{
		protected TextView(Internal.TextViewHandle handle) : base(handle) { }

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

	/// <summary>GtkWidgetClass, 408 bytes on 64-bit.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 408)]
	public struct WidgetClassData
	{
		public GObject.Internal.InitiallyUnownedClassData ParentClass;
	}

	/// <summary>GtkButtonClass, 488 bytes on 64-bit.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 488)]
	public struct ButtonClassData
	{
		public WidgetClassData ParentClass;
	}
}
