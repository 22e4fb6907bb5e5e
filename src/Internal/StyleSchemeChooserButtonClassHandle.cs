/*
 * Wraps a pointer to one StyleSchemeChooserButtonClassData struct in a SafeHandle compared and
 * hashed by raw address. The unowned variant never frees its memory and can duplicate the struct
 * into a handle of the owned type.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	public abstract class StyleSchemeChooserButtonClassHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected StyleSchemeChooserButtonClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
		
		/// <summary>
		/// Marshals the whole struct into a managed copy and returns its button-class parent field.
		/// </summary>
		public Gtk.Internal.ButtonClassData GetParent ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			
			var this_as_struct = Marshal.PtrToStructure<StyleSchemeChooserButtonClassData> (handle);
			return this_as_struct.Parent;
		}
		
		public bool Equals (StyleSchemeChooserButtonClassHandle? other)
		{
			if (other == null) return false;
			if (this == other) return true;
			return handle.Equals (other.handle);
		}
		
		/// <summary>
		/// Reference-identical objects short-circuit to true; otherwise the object must be this
		/// handle type with the same address.
		/// </summary>
		public override bool Equals (object? obj)
		{
			if (this != obj)
				return obj is StyleSchemeChooserButtonClassHandle other && Equals (other);
			else
				return true;
		}

		public override int GetHashCode ()
		{
			return handle.GetHashCode ();
		}
	}
	public class StyleSchemeChooserButtonClassUnownedHandle : StyleSchemeChooserButtonClassHandle
	{
		static StyleSchemeChooserButtonClassUnownedHandle nullHandle;
		public new static StyleSchemeChooserButtonClassUnownedHandle NullHandle => nullHandle ?? (nullHandle = new StyleSchemeChooserButtonClassUnownedHandle ());

		internal StyleSchemeChooserButtonClassUnownedHandle () : base (false) {}
		
		public StyleSchemeChooserButtonClassUnownedHandle (IntPtr ptr) : base (false) => SetHandle (ptr);
		
		public StyleSchemeChooserButtonClassOwnedHandle Copy ()
		{
			var structSize = Marshal.SizeOf <StyleSchemeChooserButtonClassData> ();
			return new StyleSchemeChooserButtonClassOwnedHandle (GLib.Functions.Memdup2 (handle, (nuint) structSize));
		}
		
		protected override bool ReleaseHandle ()
		{
			// ownsHandle is false, so SafeHandle never reaches this; the throw flags misuse.
			throw new System.Exception ("UnownedHandle must not be freed");
		}
	}
}
