// Stand-in for the managed GObject runtime: a GError* owned by managed code, freed with
// g_error_free, and the DestroyNotify callback type.
using System;
using System.Runtime.InteropServices;

namespace GLib.Internal
{
	public class ErrorOwnedHandle : SafeHandle
	{
		[DllImport(Libs.GLib, EntryPoint = "g_error_free")]
		static extern void ErrorFree(IntPtr error);

		public ErrorOwnedHandle() : base(IntPtr.Zero, true) { }
		public ErrorOwnedHandle(IntPtr ptr) : base(IntPtr.Zero, true) => SetHandle(ptr);
		public override bool IsInvalid => handle == IntPtr.Zero;

		/// <summary>The message field of the GError struct { GQuark domain; gint code; gchar *message; }.</summary>
		internal string Message => Marshal.PtrToStringUTF8(Marshal.ReadIntPtr(handle, 8)) ?? "";

		protected override bool ReleaseHandle()
		{
			ErrorFree(handle);
			return true;
		}
	}

	/// <summary>Native callback that releases user data.</summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void DestroyNotify(IntPtr data);
}
