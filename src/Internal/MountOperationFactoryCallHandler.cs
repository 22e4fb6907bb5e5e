/*
 * Adapts a managed MountOperationFactory to the native delegate type without a GCHandle, so the
 * adapter lives only while managed code references it.
 */
namespace GtkSource.Internal {
	using System;

	public class MountOperationFactoryCallHandler {
		private GtkSource.MountOperationFactory managedCallback;

		public MountOperationFactoryCallHandler (GtkSource.MountOperationFactory managed)
		{
			managedCallback = managed;
			NativeCallback = (file, userdata) => {
				try {
					var file_wrapper = GObject.Internal.InstanceWrapper.WrapHandle<GtkSource.File> (file, false);
					var mount_operation = managedCallback (file_wrapper, userdata);
					return mount_operation.Handle.DangerousGetHandle();
				} catch (Exception e) {
					// The exception is reported through GLib.UnhandledException and then rethrown.
					GLib.UnhandledException.Raise (e);
					throw;
				}
			};
		}

		public MountOperationFactory NativeCallback;
	}
}
