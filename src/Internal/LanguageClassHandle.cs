/*
 * Holds a pointer to one native language class struct in a SafeHandle, with equality and hashing
 * based on the address. The owned subclass creates the struct from g_malloc with all fields zero
 * and releases it with g_free.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	/// <summary>
	/// Base for handles to one native LanguageClassData struct. A zero pointer counts as invalid.
	/// </summary>
	public abstract class LanguageClassHandle : SafeHandle
	{
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected LanguageClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (LanguageClassHandle other)
		{
			if (other == null) { return false; }
			if (ReferenceEquals (this, other)) { return true; }

			return handle.Equals (other.handle);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals (this, obj)) { return true; }
			// A null obj or an object that is not a handle fails the type test and gives false; a
			// handle goes on to the address comparison.
			if (obj is LanguageClassHandle languageclassHandle) { return Equals (languageclassHandle); }
			return false;
		}

		public override int GetHashCode()
		{
			return handle.GetHashCode ();
		}
	}

	public class LanguageClassOwnedHandle : LanguageClassHandle
	{
		public LanguageClassOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Allocates one struct with GLib and fills it with defaults.
		/// </summary>
		public static LanguageClassOwnedHandle Create ()
		{
			var buffer = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<LanguageClassData>());
			// fDeleteOld is false because the fresh block holds no earlier struct whose contents
			// would need releasing.
			Marshal.StructureToPtr(default(LanguageClassData), buffer, false);
			return new LanguageClassOwnedHandle (buffer);
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
