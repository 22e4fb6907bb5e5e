/*
 * Wraps a pointer to one MarkClassData struct in a SafeHandle, either unowned and left alone, or
 * owned and freed with GLib on release. Equality and hashing use the raw address, and
 * GetParentClass reads the embedded TextMarkClassData. Copy and UnownedCopy duplicate the struct
 * with Memdup2 under the opposite ownership, and Create allocates a default-valued struct.
 */
namespace GtkSource.Internal {
	using System;
	using System.Runtime.InteropServices;

	public abstract class MarkClassHandle : SafeHandle {
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected MarkClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		/// <summary>
		/// Throws on a closed or zero handle; otherwise marshals the struct and hands back a copy
		/// of its ParentClass.
		/// </summary>
		public Gtk.Internal.TextMarkClassData GetParentClass()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<MarkClassData> (handle);
			return data.ParentClass;
		}

		public bool Equals (MarkClassHandle other)
		{
			// Reference checks first, then address comparison, so handles of either ownership kind
			// on one address are equal.
			if (other == null)
				return false;
			else if (this == other)
				return true;
			return this.handle.Equals (other.handle);
		}

		public override bool Equals (object obj)
		{
			if (this == obj)
				return true;
			MarkClassHandle other = obj as MarkClassHandle;
			if (other == null)
				return false;
			return Equals (other);
		}

		public override int GetHashCode()
		{
			return handle.GetHashCode();
		}
	}

	public class MarkClassUnownedHandle : MarkClassHandle {
		private static MarkClassUnownedHandle nullHandle = null;
		public static MarkClassUnownedHandle NullHandle {
			// Lazily built shared instance whose zero pointer makes IsInvalid true.
			get { return nullHandle ?? (nullHandle = new MarkClassUnownedHandle());}
		}
		
		internal MarkClassUnownedHandle () : base (false) {}
		
		public MarkClassUnownedHandle(IntPtr ptr) : base (false)
		{
			SetHandle(ptr);
		}
			
		public MarkClassOwnedHandle Copy ()
		{
			var size = Marshal.SizeOf<MarkClassData>();
			// The returned owned handle frees the duplicate, which is separate from the memory
			// this handle points at.
			return new MarkClassOwnedHandle(GLib.Functions.Memdup2(handle, (nuint) size));
		}
		
		protected override bool ReleaseHandle()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
	
	public class MarkClassOwnedHandle : MarkClassHandle {
		internal MarkClassOwnedHandle () : base (true) {}
		
		public MarkClassOwnedHandle(IntPtr ptr) : base (true)
		{
			SetHandle(ptr);
		}
			
		public static MarkClassOwnedHandle Create ()
		{
			var ptr = GLib.Functions.Malloc((nuint) Marshal.SizeOf<MarkClassData>());
			// No old data exists in freshly allocated memory, hence fDeleteOld is false.
			Marshal.StructureToPtr (new MarkClassData(), ptr, false);
			return new MarkClassOwnedHandle(ptr);
		}
		
		public void CopyTo (IntPtr ptr)
		{
			var data = Marshal.PtrToStructure<MarkClassData>(handle);
			Marshal.StructureToPtr (data, ptr, false);
		}
		
		public MarkClassUnownedHandle UnownedCopy ()
		{
			var size = Marshal.SizeOf<MarkClassData>();
			// Wrapped as unowned, so this wrapper leaves the duplicate allocated.
			return new MarkClassUnownedHandle(GLib.Functions.Memdup2(handle, (nuint) size));
		}
		
		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle); 
			return true;
		}
	}
}
