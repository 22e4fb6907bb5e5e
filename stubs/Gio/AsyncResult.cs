// Stand-in for the managed GObject runtime: GAsyncResult, GCancellable and the ready callback of
// asynchronous calls over libgio. A managed ready callback is kept alive until it has run once.
using System;
using System.Runtime.InteropServices;
using GLib.Internal;

namespace Gio
{
	public interface AsyncResult : GObject.NativeObject
	{
	}

	public sealed class AsyncResultHelper : GObject.Object, AsyncResult, GObject.InstanceFactory
	{
		AsyncResultHelper(GObject.Internal.ObjectHandle handle) : base(handle) { }

		static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownsHandle)
		{
			var result = new AsyncResultHelper(new GObject.Internal.ObjectHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(result);
			return result;
		}
	}

	public class Cancellable : GObject.Object
	{
		protected Cancellable(GObject.Internal.ObjectHandle handle) : base(handle) { }
	}

	/// <summary>Called once when an asynchronous operation has finished.</summary>
	public delegate void AsyncReadyCallback(GObject.Object? sourceObject, AsyncResult res);
}

namespace Gio.Internal
{
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void AsyncReadyCallback(IntPtr sourceObject, IntPtr res, IntPtr data);

	/// <summary>Adapts a managed ready callback; it stays reachable until native code has called it.</summary>
	public class AsyncReadyCallbackAsyncHandler
	{
		readonly Gio.AsyncReadyCallback managedCallback;
		GCHandle gch;

		public AsyncReadyCallback NativeCallback;

		public AsyncReadyCallbackAsyncHandler(Gio.AsyncReadyCallback managed)
		{
			managedCallback = managed;
			gch = GCHandle.Alloc(this);
			NativeCallback = (sourceObject, res, data) =>
			{
				try
				{
					var source = sourceObject == IntPtr.Zero ? null : GObject.Internal.InstanceWrapper.WrapHandle<GObject.Object>(sourceObject, false);
					managedCallback(source, GObject.Internal.InstanceWrapper.WrapHandle<AsyncResult>(res, false));
				}
				catch (Exception e)
				{
					GLib.UnhandledException.Raise(e);
				}
				finally
				{
					gch.Free();
				}
			};
		}
	}
}
