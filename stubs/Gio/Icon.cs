// Stand-in for the managed GObject runtime: the GIcon interface, its helper wrapper and a themed
// icon, calling libgio.
using System;
using System.Runtime.InteropServices;
using GLib.Internal;

namespace Gio
{
	public interface Icon : GObject.NativeObject
	{
	}

	/// <summary>Wraps a native icon of a class that has no wrapper of its own.</summary>
	public sealed class IconHelper : GObject.Object, Icon, GObject.InstanceFactory
	{
		[DllImport(Libs.Gio)] static extern IntPtr g_themed_icon_new(NonNullableUtf8StringHandle iconname);

		IconHelper(GObject.Internal.ObjectHandle handle) : base(handle) { }

		/// <summary>A GThemedIcon for the named icon.</summary>
		public static IconHelper NewThemed(string iconName)
		{
			using var name = NonNullableUtf8StringOwnedHandle.Create(iconName);
			return GObject.Internal.InstanceWrapper.WrapHandle<IconHelper>(g_themed_icon_new(name), true);
		}

		static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownsHandle)
		{
			var result = new IconHelper(new GObject.Internal.ObjectHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(result);
			return result;
		}
	}
}
