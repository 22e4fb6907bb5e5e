/*
 * Holds no GCHandle, so the caller must keep this object reachable for as long as native code may
 * invoke NativeCallback; exceptions go to GLib.UnhandledException and are rethrown.
 */
namespace GtkSource.Internal {
	using System;

	public class SchedulerCallbackCallHandler
	{
		GtkSource.SchedulerCallback managedCallback;

		public SchedulerCallback NativeCallback;

		public SchedulerCallbackCallHandler (GtkSource.SchedulerCallback managed)
		{
			this.managedCallback = managed;
			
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
