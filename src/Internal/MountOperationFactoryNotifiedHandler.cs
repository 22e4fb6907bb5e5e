/*
 * Adapts a managed MountOperationFactory to the native delegate type and pairs it with a
 * DestroyNotify callback. That callback releases the GCHandle rooting this object. A null managed
 * delegate leaves NativeCallback and DestroyNotify null, and no GCHandle is taken.
 */
namespace GtkSource.Internal {
	using System;
	using System.Runtime.InteropServices;

	public class MountOperationFactoryNotifiedHandler {
		private GtkSource.MountOperationFactory managedCallback;
		private GCHandle gch;
		public MountOperationFactory NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;
		
		public MountOperationFactoryNotifiedHandler (GtkSource.MountOperationFactory managed)
		{
			// Set before the null check, so in the null case it is cleared again below.
			DestroyNotify = DestroyCallback;
			managedCallback = managed;
			if (managedCallback == null) {
				NativeCallback = null;
				DestroyNotify = null;
				return;
			}
			gch = GCHandle.Alloc (this);
			NativeCallback = (file, userdata) => {
				try {
					var file_wrapper = GObject.Internal.InstanceWrapper.WrapHandle<GtkSource.File> (file, false);
					var mount_operation = managedCallback (file_wrapper, userdata);
					return mount_operation.Handle.DangerousGetHandle();
				} catch (Exception e) {
					GLib.UnhandledException.Raise (e);
					throw;
				}
			};
		}

		private void DestroyCallback(IntPtr userData)
		{
			// Frees the constructor's GCHandle; afterwards the adapter can be collected, so native
			// code must not invoke NativeCallback again.
			gch.Free();
		}
	}
}
