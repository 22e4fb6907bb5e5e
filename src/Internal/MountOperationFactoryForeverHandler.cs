/*
 * Adapts a managed MountOperationFactory to the native delegate type. It roots itself with a
 * GCHandle that nothing in this class frees, so the callback can be invoked any number of times.
 */
namespace GtkSource.Internal {
	using System;
	using System.Runtime.InteropServices;

	public class MountOperationFactoryForeverHandler {
		private GtkSource.MountOperationFactory managedCallback;
		private GCHandle gch;

		public MountOperationFactoryForeverHandler (GtkSource.MountOperationFactory managed)
		{
			managedCallback = managed;
			gch = GCHandle.Alloc (this);
			NativeCallback = (file, userdata) => {
				try {
					var file_wrapper = GObject.Internal.InstanceWrapper.WrapHandle<GtkSource.File> (file, false);
					var mount_operation = managedCallback (file_wrapper, userdata);
					// Returns the mount operation's raw pointer taken straight from its handle.
					return mount_operation.Handle.DangerousGetHandle();
				} catch (Exception e) {
					GLib.UnhandledException.Raise (e);
					throw;
				}
			};
		}

		public MountOperationFactory NativeCallback;
	}
}
