// Stand-in for the managed GObject runtime: GdkPixbuf over libgdk_pixbuf.
using System;
using System.Runtime.InteropServices;
using GLib.Internal;

namespace GdkPixbuf
{
	public class Pixbuf : GObject.Object, GObject.InstanceFactory
	{
		[DllImport(Libs.GdkPixbuf)] static extern IntPtr gdk_pixbuf_new(int colorspace, bool hasAlpha, int bitsPerSample, int width, int height);

		protected Pixbuf(GObject.Internal.ObjectHandle handle) : base(handle) { }

		/// <summary>A new RGB pixbuf of 8 bits a sample with undefined contents.</summary>
		public static Pixbuf New(bool hasAlpha, int width, int height)
			=> GObject.Internal.InstanceWrapper.WrapHandle<Pixbuf>(gdk_pixbuf_new(0, hasAlpha, 8, width, height), true);

		static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownsHandle)
		{
			var result = new Pixbuf(new GObject.Internal.ObjectHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(result);
			return result;
		}
	}
}
