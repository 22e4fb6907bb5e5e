/*
 * Pins itself with a GCHandle that this class never frees, so NativeCallback stays reachable for
 * any number of native invocations; exceptions go to GLib.UnhandledException and are rethrown.
 */
namespace GtkSource.Internal {
	using System;
	using System.Runtime.InteropServices;

	public class SchedulerCallbackForeverHandler
	{
		GtkSource.SchedulerCallback managedCallback;
		System.Runtime.InteropServices.GCHandle gch;

		public SchedulerCallback NativeCallback;

		public SchedulerCallbackForeverHandler (GtkSource.SchedulerCallback managed)
		{
			this.managedCallback = managed;
			this.gch = System.Runtime.InteropServices.GCHandle.Alloc (this);
			
			NativeCallback = (long deadline, nint userData) =>
			{
				try {
					return managedCallback (deadline);
				} catch (Exception e) {
					GLib.UnhandledException.Raise (e);
					throw;
				}
			}
			;
			
		}
	}
}
