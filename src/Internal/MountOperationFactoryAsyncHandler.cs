/*
 * Adapts a managed MountOperationFactory to the native delegate type. A GCHandle keeps the adapter
 * alive until the callback runs, and the callback frees it at the end of its first call.
 */
namespace GtkSource.Internal {
	using System;
	using System.Runtime.InteropServices;

	public class MountOperationFactoryAsyncHandler {
		private GtkSource.MountOperationFactory managedCallback;
		private GCHandle gch;

		public MountOperationFactoryAsyncHandler (GtkSource.MountOperationFactory managed)
		{
			managedCallback = managed;
			// Roots this object so NativeCallback and the captured delegate stay reachable while
			// native code holds the callback.
			gch = GCHandle.Alloc (this);
			NativeCallback = (file, userdata) => {
				try {
					var file_wrapper = GObject.Internal.InstanceWrapper.WrapHandle<GtkSource.File> (file, false);
					var mount_operation = managedCallback (file_wrapper, userdata);
					return mount_operation.Handle.DangerousGetHandle();
				} catch (Exception e) {
					GLib.UnhandledException.Raise (e);
					throw;
				} finally {
					// Runs after every call, success or failure, which limits the callback to a
					// single invocation.
					gch.Free();
				}
			};
		}

		public MountOperationFactory NativeCallback;
	}
}
