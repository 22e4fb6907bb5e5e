namespace GtkSource.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native form of the scheduler callback: the deadline and the user data pointer.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool SchedulerCallback(long deadline, IntPtr userData);
}
