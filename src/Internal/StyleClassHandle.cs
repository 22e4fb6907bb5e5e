/*
 * Gives a SafeHandle over one StyleClassData struct, with equality and hashing based on the
 * wrapped address. The unowned form never releases its memory and can copy it into an owned form,
 * which frees with GLib and can also create a default struct, write the struct elsewhere, or copy
 * itself into an unowned form.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	public abstract class StyleClassHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected StyleClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
		
		/// <summary>
		/// Reads a managed copy of the whole struct and returns its parent-class field.
		/// </summary>
		public GObject.Internal.ObjectClassData GetParentClass ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			
			var this_as_struct = Marshal.PtrToStructure<StyleClassData> (handle);
			return this_as_struct.ParentClass;
		}
		
		public bool Equals (StyleClassHandle? other)
		{
			if (other == null) return false;
			if (this == other) return true;
			return handle.Equals (other.handle);
		}
		
		/// <summary>
		/// Returns true for the same object first, then accepts only another StyleClassHandle
		/// wrapping the same address.
		/// </summary>
		public override bool Equals (object? obj)
		{
			if (this != obj)
				return obj is StyleClassHandle other && Equals (other);
			else
				return true;
		}

		/// <summary>
		/// Uses the pointer's hash so it agrees with Equals.
		/// </summary>
		public override int GetHashCode ()
		{
			return handle.GetHashCode ();
		}
	}
	public class StyleClassUnownedHandle : StyleClassHandle
	{
		static StyleClassUnownedHandle nullHandle;
		public new static StyleClassUnownedHandle NullHandle => nullHandle ?? (nullHandle = new StyleClassUnownedHandle ());

		internal StyleClassUnownedHandle () : base (false) {}
		
		public StyleClassUnownedHandle (IntPtr ptr) : base (false) => SetHandle (ptr);
		
		public StyleClassOwnedHandle Copy ()
		{
			var structSize = Marshal.SizeOf <StyleClassData> ();
			return new StyleClassOwnedHandle (GLib.Functions.Memdup2 (handle, (nuint) structSize));
		}
		
		protected override bool ReleaseHandle ()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}
	}
	public class StyleClassOwnedHandle : StyleClassHandle
	{
		internal StyleClassOwnedHandle () : base (true) {}
		
		public StyleClassOwnedHandle (IntPtr ptr) : base (true) => SetHandle (ptr);

		public static StyleClassOwnedHandle Create ()
		{
			var ptr = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<StyleClassData> ());
			var arg = new StyleClassData ();
			Marshal.StructureToPtr (arg, ptr, false);
			return new StyleClassOwnedHandle (ptr);
		}
		
		public void CopyTo (IntPtr ptr)
		{
			var source = Marshal.PtrToStructure<StyleClassData> (handle);
			// fDeleteOld is false, so whatever the destination held is overwritten rather than
			// released; it must fit one marshalled struct.
			Marshal.StructureToPtr (source, ptr, false);
		}
		
		public StyleClassUnownedHandle UnownedCopy ()
		{
			var structSize = Marshal.SizeOf <StyleClassData> ();
			// This duplicate lands in an unowned handle, so nothing frees it when that handle is
			// disposed.
			return new StyleClassUnownedHandle (GLib.Functions.Memdup2 (handle, (nuint) structSize));
		}
		
		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (this.handle);
			return true;
		}
	}
}
