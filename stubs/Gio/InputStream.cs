// Stand-in for the managed GObject runtime: GInputStream over libgio, and a memory input stream
// that reads a copy of given bytes.
using System;
using System.Runtime.InteropServices;
using GLib.Internal;

namespace Gio
{
	public class InputStream : GObject.Object, GObject.InstanceFactory
	{
		protected InputStream(GObject.Internal.ObjectHandle handle) : base(handle) { }

		static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownsHandle)
		{
			var result = new InputStream(new GObject.Internal.ObjectHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(result);
			return result;
		}
	}

	public class MemoryInputStream : InputStream
	{
		[DllImport(Libs.GLib)] static extern IntPtr g_bytes_new(byte[] data, nuint size);
		[DllImport(Libs.GLib)] static extern void g_bytes_unref(IntPtr bytes);
		[DllImport(Libs.Gio)] static extern IntPtr g_memory_input_stream_new_from_bytes(IntPtr bytes);

		protected MemoryInputStream(GObject.Internal.ObjectHandle handle) : base(handle) { }

		/// <summary>A stream that reads a copy of data.</summary>
		public static MemoryInputStream NewFromData(byte[] data)
		{
			var bytes = g_bytes_new(data, (nuint) data.Length);
			var ptr = g_memory_input_stream_new_from_bytes(bytes);
			g_bytes_unref(bytes);
			var result = new MemoryInputStream(new GObject.Internal.ObjectHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(result);
			GObject.Internal.Object.Unref(ptr);
			return result;
		}
	}
}
