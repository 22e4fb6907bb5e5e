/*
 * Gives managed access to a native completion class struct through SafeHandle subclasses. The
 * abstract base reads the parent object class and compares handles by pointer. The unowned handle
 * never frees, and the owned handle frees with GLib. Copy and UnownedCopy move between the two
 * kinds by duplicating the struct bytes with Memdup2.
 */
namespace GtkSource.Internal {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.InteropServices;

	public class CompletionClass {
	}

	public abstract class CompletionClassHandle : SafeHandle {
		
		public sealed override bool IsInvalid => handle == IntPtr.Zero;
		
		protected CompletionClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
		
		public GObject.Internal.ObjectClassData GetParentClass ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			// Reading marshals the whole struct each time and returns a copy of the parent class
			// field.
			var self = Marshal.PtrToStructure<CompletionClassData> (handle);
			return self.ParentClass;
		}

		override public bool Equals (object o)
		{
			return ReferenceEquals (this, o) ? true : Equals (o as CompletionClassHandle);
		}
		
		public bool Equals (CompletionClassHandle other)
		{
			if (other is null) return false;
			if (ReferenceEquals (this, other)) return true;
			// Address equality alone decides the result, and GetHashCode matches it by hashing the
			// same pointer.
			return handle.Equals (other.handle);
		}

		override public int GetHashCode () => handle.GetHashCode ();
	}
	
	public class CompletionClassUnownedHandle : CompletionClassHandle {
		
		static CompletionClassUnownedHandle nullHandle;
		/// <summary>
		/// One zero-pointer handle is built lazily and shared, and IsInvalid treats it as invalid.
		/// </summary>
		public static CompletionClassUnownedHandle NullHandle => nullHandle ?? (nullHandle = new CompletionClassUnownedHandle ());
		
		internal CompletionClassUnownedHandle () : base (false) {}
		
		public CompletionClassUnownedHandle (IntPtr ptr) : base (false) => SetHandle (ptr);
		
		public CompletionClassOwnedHandle Copy ()
		{
			var size = Marshal.SizeOf<CompletionClassData> ();
			return new CompletionClassOwnedHandle (GLib.Functions.Memdup2 (this.handle, (nuint) size));
		}
		
		/// <summary>
		/// The handle is built with ownsHandle false, so SafeHandle skips this; the throw guards
		/// against freeing memory owned elsewhere.
		/// </summary>
		protected override bool ReleaseHandle () => throw new Exception ("UnownedHandle must not be freed");
	}
	
	public class CompletionClassOwnedHandle : CompletionClassHandle {
		
		internal CompletionClassOwnedHandle () : base (true) {}
		
		public CompletionClassOwnedHandle (IntPtr ptr) : base (true) => SetHandle (ptr);
		
		public static CompletionClassOwnedHandle Create ()
		{
			var mem = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<CompletionClassData> ());
			// The default struct zeroes all fields, and false is passed because the new memory
			// holds nothing to release.
			Marshal.StructureToPtr (new CompletionClassData (), mem, false);
			return new CompletionClassOwnedHandle (mem);
		}

		/// <summary>
		/// ptr must reference writable memory of at least the marshalled struct size.
		/// </summary>
		public void CopyTo (IntPtr ptr) => Marshal.StructureToPtr (Marshal.PtrToStructure<CompletionClassData> (handle), ptr, false);

		public CompletionClassUnownedHandle UnownedCopy ()
		{
			var size = Marshal.SizeOf<CompletionClassData> ();
			// The duplicate is handed back as unowned, so this handle never frees it.
			return new CompletionClassUnownedHandle (GLib.Functions.Memdup2 (this.handle, (nuint) size));
		}
		
		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
