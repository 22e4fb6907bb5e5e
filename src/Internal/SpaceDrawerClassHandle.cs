/*
 * Manages a pointer to a single SpaceDrawerClassData struct through a SafeHandle, comparing and
 * hashing handles by the address they hold. Unowned handles leave the memory alone and can
 * duplicate it into an owned handle; owned handles free it with GLib, and can allocate a default
 * struct, write it into other memory or duplicate it unowned.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	public abstract class SpaceDrawerClassHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected SpaceDrawerClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
		
		/// <summary>
		/// Reads the struct into a managed copy and hands back its parent-class field.
		/// </summary>
		public GObject.Internal.ObjectClassData GetParentClass ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			
			var this_as_struct = Marshal.PtrToStructure<SpaceDrawerClassData> (handle);
			return this_as_struct.ParentClass;
		}
		
		/// <summary>
		/// An owned and an unowned handle over one address compare equal, since only the pointer is
		/// compared.
		/// </summary>
		public bool Equals (SpaceDrawerClassHandle? other)
		{
			if (other == null) return false;
			if (this == other) return true;
			return handle.Equals (other.handle);
		}
		
		public override bool Equals (object? obj)
		{
			if (this != obj)
				return obj is SpaceDrawerClassHandle other && Equals (other);
			else
				return true;
		}

		public override int GetHashCode ()
		{
			return handle.GetHashCode ();
		}
	}
	public class SpaceDrawerClassUnownedHandle : SpaceDrawerClassHandle
	{
		static SpaceDrawerClassUnownedHandle nullHandle;
		public new static SpaceDrawerClassUnownedHandle NullHandle => nullHandle ?? (nullHandle = new SpaceDrawerClassUnownedHandle ());

		internal SpaceDrawerClassUnownedHandle () : base (false) {}
		
		public SpaceDrawerClassUnownedHandle (IntPtr ptr) : base (false) => SetHandle (ptr);
		
		public SpaceDrawerClassOwnedHandle Copy ()
		{
			var structSize = Marshal.SizeOf <SpaceDrawerClassData> ();
			// GLib duplicates exactly the marshalled struct size, and the new owned handle frees
			// that duplicate on release.
			return new SpaceDrawerClassOwnedHandle (GLib.Functions.Memdup2 (handle, (nuint) structSize));
		}
		
		protected override bool ReleaseHandle ()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}
	}
	public class SpaceDrawerClassOwnedHandle : SpaceDrawerClassHandle
	{
		internal SpaceDrawerClassOwnedHandle () : base (true) {}
		
		public SpaceDrawerClassOwnedHandle (IntPtr ptr) : base (true) => SetHandle (ptr);

		public static SpaceDrawerClassOwnedHandle Create ()
		{
			var ptr = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<SpaceDrawerClassData> ());
			var arg = new SpaceDrawerClassData ();
			// Writes a default-initialized struct so the new memory starts from known values;
			// fDeleteOld is false as nothing was there before.
			Marshal.StructureToPtr (arg, ptr, false);
			return new SpaceDrawerClassOwnedHandle (ptr);
		}
		
		public void CopyTo (IntPtr ptr)
		{
			var source = Marshal.PtrToStructure<SpaceDrawerClassData> (handle);
			Marshal.StructureToPtr (source, ptr, false);
		}
		
		public SpaceDrawerClassUnownedHandle UnownedCopy ()
		{
			var structSize = Marshal.SizeOf <SpaceDrawerClassData> ();
			return new SpaceDrawerClassUnownedHandle (GLib.Functions.Memdup2 (handle, (nuint) structSize));
		}
		
		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (this.handle);
			return true;
		}
	}
}
