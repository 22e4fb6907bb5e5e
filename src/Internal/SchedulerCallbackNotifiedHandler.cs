/*
 * Keeps itself alive through a GCHandle until native code calls DestroyNotify, which frees that
 * handle. Before that, NativeCallback may run any number of times, and it reports exceptions
 * through GLib.UnhandledException before rethrowing them.
 */
namespace GtkSource.Internal {
	using System;
	using System.Runtime.InteropServices;

	public class SchedulerCallbackNotifiedHandler
	{
		public SchedulerCallback NativeCallback;
		GtkSource.SchedulerCallback managedCallback;
		System.Runtime.InteropServices.GCHandle gch;
		public GLib.Internal.DestroyNotify DestroyNotify;

		public SchedulerCallbackNotifiedHandler(GtkSource.SchedulerCallback managed) 
		{
			DestroyNotify = DestroyCallback;
			this.managedCallback = managed;
			// A null callback yields a null NativeCallback and a null DestroyNotify and allocates
			// no GCHandle, so nothing is left to free.
			if (managedCallback == null) {
				NativeCallback = null;
				DestroyNotify = null;
				return;
			}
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

		void DestroyCallback(IntPtr userData)
			{
				gch.Free();
			}
	}
}
