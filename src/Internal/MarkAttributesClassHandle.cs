/*
 * Wraps a pointer to a single MarkAttributesClassData struct in a SafeHandle. The unowned form
 * leaves the memory alone, and the owned form frees it with GLib when released. Both forms test
 * equality and hash by the raw address, and both can read the struct's parent class. Copy and
 * UnownedCopy duplicate the struct bytes with Memdup2 and switch ownership kind, while Create
 * allocates a default-valued struct.
 */
namespace GtkSource.Internal {
	using System;
	using System.Runtime.InteropServices;

	public abstract class MarkAttributesClassHandle : SafeHandle {
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected MarkAttributesClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		/// <summary>
		/// Marshals the whole struct into a managed copy and returns its ParentClass field, so
		/// later native changes are not reflected in the result.
		/// </summary>
		public GObject.Internal.ObjectClassData GetParentClass()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<MarkAttributesClassData> (handle);
			return data.ParentClass;
		}

		public bool Equals (MarkAttributesClassHandle other)
		{
			// SafeHandle does not overload ==, so these checks compare references; two different
			// handles on one address still end up equal through the address comparison.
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
			MarkAttributesClassHandle other = obj as MarkAttributesClassHandle;
			if (other == null)
				return false;
			return Equals (other);
		}

		public override int GetHashCode()
		{
			// Hashes the address so that handles equal under Equals share a hash code.
			return handle.GetHashCode();
		}
	}

	public class MarkAttributesClassUnownedHandle : MarkAttributesClassHandle {
		private static MarkAttributesClassUnownedHandle nullHandle = null;
		public static MarkAttributesClassUnownedHandle NullHandle {
			get { return nullHandle ?? (nullHandle = new MarkAttributesClassUnownedHandle());}
		}
		
		internal MarkAttributesClassUnownedHandle () : base (false) {}
		
		public MarkAttributesClassUnownedHandle(IntPtr ptr) : base (false)
		{
			SetHandle(ptr);
		}
			
		public MarkAttributesClassOwnedHandle Copy ()
		{
			var size = Marshal.SizeOf<MarkAttributesClassData>();
			// The duplicate is a fresh GLib allocation, owned and freed by the returned handle
			// independently of the source memory.
			return new MarkAttributesClassOwnedHandle(GLib.Functions.Memdup2(handle, (nuint) size));
		}
		
		protected override bool ReleaseHandle()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
	
	public class MarkAttributesClassOwnedHandle : MarkAttributesClassHandle {
		internal MarkAttributesClassOwnedHandle () : base (true) {}
		
		public MarkAttributesClassOwnedHandle(IntPtr ptr) : base (true)
		{
			SetHandle(ptr);
		}
			
		public static MarkAttributesClassOwnedHandle Create ()
		{
			var ptr = GLib.Functions.Malloc((nuint) Marshal.SizeOf<MarkAttributesClassData>());
			// fDeleteOld is false because the new Malloc block holds no marshaled data that would
			// need releasing first.
			Marshal.StructureToPtr (new MarkAttributesClassData(), ptr, false);
			return new MarkAttributesClassOwnedHandle(ptr);
		}
		
		public void CopyTo (IntPtr ptr)
		{
			// Round-trips through a managed struct copy, overwriting the target without releasing
			// whatever it held before.
			var data = Marshal.PtrToStructure<MarkAttributesClassData>(handle);
			Marshal.StructureToPtr (data, ptr, false);
		}
		
		public MarkAttributesClassUnownedHandle UnownedCopy ()
		{
			var size = Marshal.SizeOf<MarkAttributesClassData>();
			// The duplicate is wrapped as unowned, so this wrapper will not free it.
			return new MarkAttributesClassUnownedHandle(GLib.Functions.Memdup2(handle, (nuint) size));
		}
		
		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle); 
			return true;
		}
	}
}
