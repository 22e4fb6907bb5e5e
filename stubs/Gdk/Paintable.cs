// Stand-in for the managed GObject runtime: the GdkPaintable interface, its helper wrapper and a
// texture made from a pixbuf, calling libgtk-4 (which holds GDK).
using System;
using System.Runtime.InteropServices;
using GLib.Internal;

namespace Gdk
{
	public interface Paintable : GObject.NativeObject
	{
	}

	/// <summary>Wraps a native paintable of a class that has no wrapper of its own.</summary>
	public sealed class PaintableHelper : GObject.Object, Paintable, GObject.InstanceFactory
	{
		[DllImport(Libs.Gtk)] static extern IntPtr gdk_texture_new_for_pixbuf(IntPtr pixbuf);

		PaintableHelper(GObject.Internal.ObjectHandle handle) : base(handle) { }

		/// <summary>A GdkTexture holding the pixels of pixbuf.</summary>
		public static PaintableHelper NewTextureForPixbuf(GdkPixbuf.Pixbuf pixbuf)
			=> GObject.Internal.InstanceWrapper.WrapHandle<PaintableHelper>(gdk_texture_new_for_pixbuf(pixbuf.Handle.DangerousGetHandle()), true);

		static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownsHandle)
		{
			var result = new PaintableHelper(new GObject.Internal.ObjectHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(result);
			return result;
		}
	}
}
