/*
 * Gives managed access to a native buffer class struct through SafeHandle subclasses. The abstract
 * base reads fields and compares handles by address. The unowned handle never frees its memory,
 * while the owned handle frees it with GLib. Copy and UnownedCopy duplicate the struct bytes with
 * Memdup2 to move between the two kinds.
 */
namespace GtkSource.Internal {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.InteropServices;

	public class BufferClass {
	}

	public abstract class BufferClassHandle : SafeHandle {
		
		public sealed override bool IsInvalid => handle == IntPtr.Zero;
		
		protected BufferClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
		
		public Gtk.Internal.TextBufferClassData GetParentClass ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			// Each getter marshals the whole struct afresh, so it reflects current native memory
			// but returns a copy of the requested field.
			var self = Marshal.PtrToStructure<BufferClassData> (handle);
			return self.ParentClass;
		}

		public GtkSource.Internal.BufferClassData.BracketMatchedCallback GetBracketMatched ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			var self = Marshal.PtrToStructure<BufferClassData> (handle);
			return self.BracketMatched;
		}

		override public bool Equals (object o)
		{
			return ReferenceEquals (this, o) ? true : Equals (o as BufferClassHandle);
		}
		
		public bool Equals (BufferClassHandle other)
		{
			if (other is null) return false;
			if (ReferenceEquals (this, other)) return true;
			// Only the pointer value decides equality, so an owned and an unowned handle to the
			// same address compare equal and hash alike.
			return handle.Equals (other.handle);
		}

		override public int GetHashCode () => handle.GetHashCode ();
	}
	
	public class BufferClassUnownedHandle : BufferClassHandle {
		
		static BufferClassUnownedHandle nullHandle;
		/// <summary>
		/// Lazily creates one shared handle holding IntPtr.Zero, which IsInvalid reports as
		/// invalid.
		/// </summary>
		public static BufferClassUnownedHandle NullHandle => nullHandle ?? (nullHandle = new BufferClassUnownedHandle ());
		
		internal BufferClassUnownedHandle () : base (false) {}
		
		public BufferClassUnownedHandle (IntPtr ptr) : base (false) => SetHandle (ptr);
		
		public BufferClassOwnedHandle Copy ()
		{
			var size = Marshal.SizeOf<BufferClassData> ();
			return new BufferClassOwnedHandle (GLib.Functions.Memdup2 (this.handle, (nuint) size));
		}
		
		/// <summary>
		/// Unowned handles are built with ownsHandle false, so SafeHandle does not call this; the
		/// throw guards against freeing memory this handle does not own.
		/// </summary>
		protected override bool ReleaseHandle () => throw new Exception ("UnownedHandle must not be freed");
	}
	
	public class BufferClassOwnedHandle : BufferClassHandle {
		
		internal BufferClassOwnedHandle () : base (true) {}
		
		public BufferClassOwnedHandle (IntPtr ptr) : base (true) => SetHandle (ptr);
		
		public static BufferClassOwnedHandle Create ()
		{
			var mem = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<BufferClassData> ());
			// A default struct is written so the new block starts with zeroed fields; fDeleteOld
			// is false because the fresh memory holds nothing to free.
			Marshal.StructureToPtr (new BufferClassData (), mem, false);
			return new BufferClassOwnedHandle (mem);
		}

		/// <summary>
		/// Copies through a managed round trip, so ptr must point to at least the marshalled size
		/// of the struct.
		/// </summary>
		public void CopyTo (IntPtr ptr) => Marshal.StructureToPtr (Marshal.PtrToStructure<BufferClassData> (handle), ptr, false);

		public BufferClassUnownedHandle UnownedCopy ()
		{
			var size = Marshal.SizeOf<BufferClassData> ();
			// The duplicate is wrapped in an unowned handle, which never frees it.
			return new BufferClassUnownedHandle (GLib.Functions.Memdup2 (this.handle, (nuint) size));
		}
		
		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
