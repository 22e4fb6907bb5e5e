/*
 * Base for text-renderer class handles that compares and hashes by the stored pointer. Two
 * distinct handle objects wrapping one struct are equal and hash alike.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	/// <summary>
	/// Base for handles to one native GutterRendererTextClassData struct. A zero pointer counts as
	/// invalid.
	/// </summary>
	public abstract class GutterRendererTextClassHandle : SafeHandle
	{
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected GutterRendererTextClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (GutterRendererTextClassHandle other)
		{
			if (other == null) { return false; }
			if (ReferenceEquals (this, other)) { return true; }

			return handle.Equals (other.handle);
		}

		public override bool Equals(object obj)
		{
			// Reference identity is checked first. Any object that is not a
			// GutterRendererTextClassHandle is never equal.
			if (ReferenceEquals (this, obj)) { return true; }
			if (obj is GutterRendererTextClassHandle gutterrenderertextclassHandle) { return Equals (gutterrenderertextclassHandle); }
			return false;
		}

		public override int GetHashCode()
		{
			return handle.GetHashCode ();
		}
	}
}
