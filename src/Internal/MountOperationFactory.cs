namespace GtkSource.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native form of the mount operation factory: the GtkSourceFile and the user data pointer; it
	/// returns a GMountOperation.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate IntPtr MountOperationFactory(IntPtr file, IntPtr userdata);
}
