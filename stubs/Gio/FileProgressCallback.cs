// Stand-in for the managed GObject runtime: the progress callback of GIO file operations. A
// managed callback is kept alive until native code calls the DestroyNotify handed with it.
using System;
using System.Runtime.InteropServices;

namespace Gio
{
	/// <summary>Reports how many of the bytes of a file operation are done.</summary>
	public delegate void FileProgressCallback(long currentNumBytes, long totalNumBytes);
}

namespace Gio.Internal
{
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void FileProgressCallback(long currentNumBytes, long totalNumBytes, IntPtr data);

	/// <summary>Adapts a managed progress callback; a null callback gives null delegates.</summary>
	public class FileProgressCallbackNotifiedHandler
	{
		readonly Gio.FileProgressCallback? managedCallback;
		GCHandle gch;

		public FileProgressCallback? NativeCallback;
		public GLib.Internal.DestroyNotify? DestroyNotify;

		public FileProgressCallbackNotifiedHandler(Gio.FileProgressCallback? managed)
		{
			managedCallback = managed;
			if (managedCallback is null)
				return;
			gch = GCHandle.Alloc(this);
			DestroyNotify = _ => gch.Free();
			NativeCallback = (currentNumBytes, totalNumBytes, data) =>
			{
				try
				{
					managedCallback(currentNumBytes, totalNumBytes);
				}
				catch (Exception e)
				{
					GLib.UnhandledException.Raise(e);
				}
			};
		}
	}
}
