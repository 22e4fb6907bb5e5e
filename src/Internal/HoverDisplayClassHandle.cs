/*
 * Wraps a pointer to one native hover display class struct in a SafeHandle. The base compares
 * handles by address, and the owned subclass allocates the struct with g_malloc, zero-fills it,
 * and frees it with g_free on dispose or finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	/// <summary>
	/// Base for handles to one native HoverDisplayClassData struct. A zero pointer counts as invalid.
	/// </summary>
	public abstract class HoverDisplayClassHandle : SafeHandle
	{
		/// <summary>
		/// SafeHandle does not call ReleaseHandle on an invalid handle, so a handle whose pointer
		/// was never set stays inert.
		/// </summary>
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected HoverDisplayClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (HoverDisplayClassHandle other)
		{
			if (other == null) { return false; }
			if (ReferenceEquals (this, other)) { return true; }

			// Compares native addresses, so two wrappers over one struct are equal, and
			// GetHashCode hashes the same address to match.
			return handle.Equals (other.handle);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals (this, obj)) { return true; }
			if (obj is HoverDisplayClassHandle other) { return Equals (other); }
			return false;
		}

		public override int GetHashCode()
		{
			return handle.GetHashCode ();
		}
	}

	public class HoverDisplayClassOwnedHandle : HoverDisplayClassHandle
	{
		public HoverDisplayClassOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Allocates one struct with GLib and fills it with defaults.
		/// </summary>
		public static HoverDisplayClassOwnedHandle Create ()
		{
			var buffer = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<HoverDisplayClassData>());
			Marshal.StructureToPtr(default(HoverDisplayClassData), buffer, false);
			return new HoverDisplayClassOwnedHandle (buffer);
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
