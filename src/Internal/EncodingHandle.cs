/*
 * Wraps native encoding values as GLib boxed types. Copies are made with BoxedCopy under the
 * encoding's GType, and owned handles release their value with BoxedFree under the same GType.
 * Unowned handles never release anything. Equality and hashing go by native address only.
 */
#nullable enable

using System;
using System.Runtime.InteropServices;
using static GObject.Internal.Functions;

namespace GtkSource.Internal {
	public abstract class EncodingHandle : SafeHandle, IEquatable<EncodingHandle> {

		public sealed override bool IsInvalid { get => handle == IntPtr.Zero; }

		protected EncodingHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) { }
		public EncodingOwnedHandle OwnedCopy () {
			// BoxedCopy produces a new value that this owned handle later frees with BoxedFree.
			return new EncodingOwnedHandle (GObject.Internal.Functions.BoxedCopy (GtkSource.Internal.Encoding.GetGType (), handle));
		}

		public EncodingUnownedHandle UnownedCopy () {
			// The fresh boxed copy goes into a non-owning handle, so releasing this handle does
			// not free that copy.
			return new EncodingUnownedHandle (GObject.Internal.Functions.BoxedCopy (GtkSource.Internal.Encoding.GetGType (), handle));
		}

		public bool Equals (EncodingHandle? other)
		{
			if (other is null) {
				return false;
			}
			if (ReferenceEquals (this, other)) {
				return true;
			}
			// Compares addresses only, so two separate copies of the same encoding are not equal.
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			if (!ReferenceEquals (this, obj) && !(obj is EncodingHandle other && Equals (other)))
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode ()
		{
			return handle.GetHashCode ();
		}
	}

	public class EncodingUnownedHandle : EncodingHandle {
		static EncodingUnownedHandle? nullHandle;

		public new static EncodingUnownedHandle NullHandle {
			// Created lazily on first access; it holds a zero pointer, so IsInvalid is true.
			get => nullHandle ?? (nullHandle = new EncodingUnownedHandle ());
		}

		internal EncodingUnownedHandle () : base (false) { }

		public EncodingUnownedHandle (nint ptr) : base (false)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class EncodingOwnedHandle : EncodingHandle {
		internal EncodingOwnedHandle () : base (true) { }

		public EncodingOwnedHandle (nint ptr) : base (true) { SetHandle (ptr); }

		public static EncodingOwnedHandle FromUnowned (nint ptr) {
			// Copies the borrowed pointer first, so the new owned handle frees only its own copy
			// and never the caller's value.
			return new EncodingOwnedHandle (BoxedCopy (GtkSource.Internal.Encoding.GetGType (), ptr));
		}

		internal void SetMemoryPressure ()
		{
		}
		protected override bool ReleaseHandle ()
		{
			// Frees with the same GType that was used for BoxedCopy, matching how the value was
			// created.
			BoxedFree(GtkSource.Internal.Encoding.GetGType (), handle);
			return true;
		}
	}
}
