namespace GtkSource.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Adapter for a callback invoked once. The GCHandle keeps it reachable until that call, which
	/// frees the handle, also when it throws. Exceptions go to GLib.UnhandledException and are rethrown.
	/// </summary>
	public class SchedulerCallbackAsyncHandler
	{
		GtkSource.SchedulerCallback managedCallback;
		System.Runtime.InteropServices.GCHandle gch;

		public SchedulerCallback NativeCallback;

		public SchedulerCallbackAsyncHandler (GtkSource.SchedulerCallback managed)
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
				} finally {
					gch.Free ();
				}
			}
			;
			
		}
	}
}
