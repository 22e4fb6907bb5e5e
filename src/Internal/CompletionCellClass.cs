/*
 * Gives managed access to a native completion cell class struct through SafeHandle subclasses. A
 * shared base reads the parent widget class and compares handles by address. The unowned variant
 * never frees, and the owned variant frees with GLib. Copy and UnownedCopy use Memdup2 to
 * duplicate the struct between the two kinds.
 */
namespace GtkSource.Internal {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.InteropServices;

	public class CompletionCellClass {
	}

	public abstract class CompletionCellClassHandle : SafeHandle {
		
		public sealed override bool IsInvalid => handle == IntPtr.Zero;
		
		protected CompletionCellClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
		
		public Gtk.Internal.WidgetClassData GetParentClass ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			// The full struct is marshalled on every call, and only its parent class field is
			// returned, as a copy.
			var self = Marshal.PtrToStructure<CompletionCellClassData> (handle);
			return self.ParentClass;
		}

		override public bool Equals (object o)
		{
			return ReferenceEquals (this, o) ? true : Equals (o as CompletionCellClassHandle);
		}
		
		public bool Equals (CompletionCellClassHandle other)
		{
			if (other is null) return false;
			if (ReferenceEquals (this, other)) return true;
			// Handles are equal when they point at the same address, whatever their ownership.
			return handle.Equals (other.handle);
		}

		override public int GetHashCode () => handle.GetHashCode ();
	}
	
	public class CompletionCellClassUnownedHandle : CompletionCellClassHandle {
		
		static CompletionCellClassUnownedHandle nullHandle;
		/// <summary>
		/// The shared zero-pointer instance is created on first access and reused afterwards.
		/// </summary>
		public static CompletionCellClassUnownedHandle NullHandle => nullHandle ?? (nullHandle = new CompletionCellClassUnownedHandle ());
		
		internal CompletionCellClassUnownedHandle () : base (false) {}
		
		public CompletionCellClassUnownedHandle (IntPtr ptr) : base (false) => SetHandle (ptr);
		
		public CompletionCellClassOwnedHandle Copy ()
		{
			var size = Marshal.SizeOf<CompletionCellClassData> ();
			return new CompletionCellClassOwnedHandle (GLib.Functions.Memdup2 (this.handle, (nuint) size));
		}
		
		/// <summary>
		/// This is never reached through SafeHandle because ownsHandle is false; the throw blocks
		/// any attempt to free borrowed memory.
		/// </summary>
		protected override bool ReleaseHandle () => throw new Exception ("UnownedHandle must not be freed");
	}
	
	public class CompletionCellClassOwnedHandle : CompletionCellClassHandle {
		
		internal CompletionCellClassOwnedHandle () : base (true) {}
		
		public CompletionCellClassOwnedHandle (IntPtr ptr) : base (true) => SetHandle (ptr);
		
		public static CompletionCellClassOwnedHandle Create ()
		{
			var mem = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<CompletionCellClassData> ());
			// Starting from a default struct leaves every field zeroed in the fresh GLib block.
			Marshal.StructureToPtr (new CompletionCellClassData (), mem, false);
			return new CompletionCellClassOwnedHandle (mem);
		}

		/// <summary>
		/// The target at ptr must have room for the full marshalled struct.
		/// </summary>
		public void CopyTo (IntPtr ptr) => Marshal.StructureToPtr (Marshal.PtrToStructure<CompletionCellClassData> (handle), ptr, false);

		public CompletionCellClassUnownedHandle UnownedCopy ()
		{
			var size = Marshal.SizeOf<CompletionCellClassData> ();
			// The Memdup2 copy gets an unowned handle, so this handle will not free it.
			return new CompletionCellClassUnownedHandle (GLib.Functions.Memdup2 (this.handle, (nuint) size));
		}
		
		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
