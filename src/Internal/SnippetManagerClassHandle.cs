/*
 * Wraps a pointer to one SnippetManagerClassData struct in a SafeHandle whose equality and hash
 * follow the raw address. Unowned handles never free their memory; owned ones free it with GLib
 * and can create, copy out or duplicate the struct.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	public abstract class SnippetManagerClassHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected SnippetManagerClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
		
		/// <summary>
		/// Marshals the whole struct into a managed copy and returns its parent-class field.
		/// </summary>
		public GObject.Internal.ObjectClassData GetParentClass ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			
			var this_as_struct = Marshal.PtrToStructure<SnippetManagerClassData> (handle);
			return this_as_struct.ParentClass;
		}
		
		/// <summary>
		/// Two handles are equal when they wrap the same address, even if one is owned and the
		/// other unowned.
		/// </summary>
		public bool Equals (SnippetManagerClassHandle? other)
		{
			if (other == null) return false;
			if (this == other) return true;
			return handle.Equals (other.handle);
		}
		
		public override bool Equals (object? obj)
		{
			if (this != obj)
				return obj is SnippetManagerClassHandle other && Equals (other);
			else
				return true;
		}

		public override int GetHashCode ()
		{
			return handle.GetHashCode ();
		}
	}
	public class SnippetManagerClassUnownedHandle : SnippetManagerClassHandle
	{
		static SnippetManagerClassUnownedHandle nullHandle;
		public new static SnippetManagerClassUnownedHandle NullHandle => nullHandle ?? (nullHandle = new SnippetManagerClassUnownedHandle ());

		internal SnippetManagerClassUnownedHandle () : base (false) {}
		
		public SnippetManagerClassUnownedHandle (IntPtr ptr) : base (false) => SetHandle (ptr);
		
		public SnippetManagerClassOwnedHandle Copy ()
		{
			var structSize = Marshal.SizeOf <SnippetManagerClassData> ();
			// GLib duplicates the struct's marshalled size in bytes into fresh memory, which the
			// returned owned handle will free.
			return new SnippetManagerClassOwnedHandle (GLib.Functions.Memdup2 (handle, (nuint) structSize));
		}
		
		protected override bool ReleaseHandle ()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}
	}
	public class SnippetManagerClassOwnedHandle : SnippetManagerClassHandle
	{
		internal SnippetManagerClassOwnedHandle () : base (true) {}
		
		public SnippetManagerClassOwnedHandle (IntPtr ptr) : base (true) => SetHandle (ptr);

		public static SnippetManagerClassOwnedHandle Create ()
		{
			var ptr = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<SnippetManagerClassData> ());
			var arg = new SnippetManagerClassData ();
			// fDeleteOld is false because the freshly allocated memory holds no previous structure
			// to clean up.
			Marshal.StructureToPtr (arg, ptr, false);
			return new SnippetManagerClassOwnedHandle (ptr);
		}
		
		public void CopyTo (IntPtr ptr)
		{
			// The destination must hold at least one marshalled struct; its old contents are
			// overwritten without being released.
			var source = Marshal.PtrToStructure<SnippetManagerClassData> (handle);
			Marshal.StructureToPtr (source, ptr, false);
		}
		
		public SnippetManagerClassUnownedHandle UnownedCopy ()
		{
			var structSize = Marshal.SizeOf <SnippetManagerClassData> ();
			// The duplicate is wrapped as unowned, so disposing the returned handle does not free
			// it.
			return new SnippetManagerClassUnownedHandle (GLib.Functions.Memdup2 (handle, (nuint) structSize));
		}
		
		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (this.handle);
			return true;
		}
	}
}
