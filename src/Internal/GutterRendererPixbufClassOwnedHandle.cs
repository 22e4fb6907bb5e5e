/*
 * Owns one GLib-allocated GutterRendererPixbufClassData block and frees it with g_free on release.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	public class GutterRendererPixbufClassOwnedHandle : GutterRendererPixbufClassHandle
	{
		public GutterRendererPixbufClassOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Allocates one struct with GLib and fills it with defaults.
		/// </summary>
		public static GutterRendererPixbufClassOwnedHandle Create ()
		{
			var buffer = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<GutterRendererPixbufClassData>());
			// The default value zeroes the parent class and reserved space. fDeleteOld is false
			// because the fresh block holds nothing to free.
			Marshal.StructureToPtr(default(GutterRendererPixbufClassData), buffer, false);
			return new GutterRendererPixbufClassOwnedHandle (buffer);
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
