/*
 * Owns one GLib-allocated GutterRendererTextClassData block and releases it with g_free.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	public class GutterRendererTextClassOwnedHandle : GutterRendererTextClassHandle
	{
		public GutterRendererTextClassOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Allocates one struct with GLib and fills it with defaults.
		/// </summary>
		public static GutterRendererTextClassOwnedHandle Create ()
		{
			var buffer = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<GutterRendererTextClassData>());
			// Writes a zeroed struct into uninitialised memory. fDeleteOld is false because
			// nothing there needs freeing.
			Marshal.StructureToPtr(default(GutterRendererTextClassData), buffer, false);
			return new GutterRendererTextClassOwnedHandle (buffer);
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
