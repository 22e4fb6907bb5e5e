/*
 * Wraps a pointer to one native hover provider interface struct in a SafeHandle whose equality and
 * hash come from the address. The owned subclass takes its struct from g_malloc and sets every
 * field to zero, so the GType fields and all function pointers start empty. It returns the memory
 * with g_free when released.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	/// <summary>
	/// Base for handles to one native HoverProviderInterfaceData struct. A zero pointer counts as invalid.
	/// </summary>
	public abstract class HoverProviderInterfaceHandle : SafeHandle
	{
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected HoverProviderInterfaceHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (HoverProviderInterfaceHandle other)
		{
			if (other == null) { return false; }
			if (ReferenceEquals (this, other)) { return true; }

			return handle.Equals (other.handle);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals (this, obj)) { return true; }
			if (obj is HoverProviderInterfaceHandle other) { return Equals (other); }
			return false;
		}

		public override int GetHashCode()
		{
			return handle.GetHashCode ();
		}
	}

	public class HoverProviderInterfaceOwnedHandle : HoverProviderInterfaceHandle
	{
		public HoverProviderInterfaceOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Allocates one struct with GLib and fills it with defaults.
		/// </summary>
		public static HoverProviderInterfaceOwnedHandle Create ()
		{
			// Marshal.SizeOf covers the two nuint fields plus three pointers, which is 40 bytes on
			// 64-bit.
			var buffer = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<HoverProviderInterfaceData>());
			Marshal.StructureToPtr(default(HoverProviderInterfaceData), buffer, false);
			return new HoverProviderInterfaceOwnedHandle (buffer);
		}

		protected override bool ReleaseHandle()
		{
			// Memory from g_malloc has to go back through g_free, and returning true tells
			// SafeHandle the release succeeded.
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
