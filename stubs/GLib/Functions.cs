// Stand-in for the managed GObject runtime: GLib memory functions over libglib.
using System;
using System.Runtime.InteropServices;
using GLib.Internal;

namespace GLib
{
	public static class Functions
	{
		[DllImport(Libs.GLib, EntryPoint = "g_malloc")]
		public static extern IntPtr Malloc(nuint nBytes);

		[DllImport(Libs.GLib, EntryPoint = "g_malloc_n")]
		public static extern IntPtr MallocN(nuint nBlocks, nuint nBlockBytes);

		[DllImport(Libs.GLib, EntryPoint = "g_memdup2")]
		public static extern IntPtr Memdup2(IntPtr mem, nuint byteSize);

		[DllImport(Libs.GLib, EntryPoint = "g_free")]
		public static extern void Free(IntPtr mem);
	}
}
