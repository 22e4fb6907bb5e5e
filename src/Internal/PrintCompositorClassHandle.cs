/*
 * Wraps a pointer to one PrintCompositorClassData struct in a SafeHandle. The unowned form leaves
 * its memory untouched, and the owned form frees it with GLib on release. Both forms use the raw
 * address for equality and hashing, and both expose the parent ObjectClassData. Copy and
 * UnownedCopy duplicate the struct with Memdup2 under the opposite ownership, and Create allocates
 * a default-valued struct.
 */
namespace GtkSource.Internal {
	using System;
	using System.Runtime.InteropServices;

	public abstract class PrintCompositorClassHandle : SafeHandle {
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected PrintCompositorClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		/// <summary>
		/// Marshals a managed copy of the struct and returns its ParentClass; a closed or zero
		/// handle throws InvalidOperationException.
		/// </summary>
		public GObject.Internal.ObjectClassData GetParentClass()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<PrintCompositorClassData> (handle);
			return data.ParentClass;
		}

		public bool Equals (PrintCompositorClassHandle other)
		{
			// Reference checks come before the address comparison, so different handle objects on
			// one address count as equal.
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
			PrintCompositorClassHandle other = obj as PrintCompositorClassHandle;
			if (other == null)
				return false;
			return Equals (other);
		}

		public override int GetHashCode()
		{
			// The address hash keeps GetHashCode consistent with Equals.
			return handle.GetHashCode();
		}
	}

	public class PrintCompositorClassUnownedHandle : PrintCompositorClassHandle {
		private static PrintCompositorClassUnownedHandle nullHandle = null;
		public static PrintCompositorClassUnownedHandle NullHandle {
			get { return nullHandle ?? (nullHandle = new PrintCompositorClassUnownedHandle());}
		}
		
		internal PrintCompositorClassUnownedHandle () : base (false) {}
		
		public PrintCompositorClassUnownedHandle(IntPtr ptr) : base (false)
		{
			SetHandle(ptr);
		}
			
		public PrintCompositorClassOwnedHandle Copy ()
		{
			var size = Marshal.SizeOf<PrintCompositorClassData>();
			// Memdup2 makes an independent GLib copy, which the returned owned handle frees on
			// release.
			return new PrintCompositorClassOwnedHandle(GLib.Functions.Memdup2(handle, (nuint) size));
		}
		
		protected override bool ReleaseHandle()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
	
	public class PrintCompositorClassOwnedHandle : PrintCompositorClassHandle {
		internal PrintCompositorClassOwnedHandle () : base (true) {}
		
		public PrintCompositorClassOwnedHandle(IntPtr ptr) : base (true)
		{
			SetHandle(ptr);
		}
			
		public static PrintCompositorClassOwnedHandle Create ()
		{
			var ptr = GLib.Functions.Malloc((nuint) Marshal.SizeOf<PrintCompositorClassData>());
			// fDeleteOld is false because the block was just allocated and holds nothing to
			// release.
			Marshal.StructureToPtr (new PrintCompositorClassData(), ptr, false);
			return new PrintCompositorClassOwnedHandle(ptr);
		}
		
		public void CopyTo (IntPtr ptr)
		{
			var data = Marshal.PtrToStructure<PrintCompositorClassData>(handle);
			// Copies through a managed struct and overwrites the target without releasing its
			// previous contents.
			Marshal.StructureToPtr (data, ptr, false);
		}
		
		public PrintCompositorClassUnownedHandle UnownedCopy ()
		{
			var size = Marshal.SizeOf<PrintCompositorClassData>();
			// The copy is held by an unowned handle, so this wrapper does not free it.
			return new PrintCompositorClassUnownedHandle(GLib.Functions.Memdup2(handle, (nuint) size));
		}
		
		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle); 
			return true;
		}
	}
}
