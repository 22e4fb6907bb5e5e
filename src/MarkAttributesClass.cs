using System;

namespace GtkSource {
	/// <summary>
	/// Wraps an owned class-struct handle. Equality and hashing both go through the handle, so two
	/// wrappers over the same native struct compare equal and hash alike.
	/// </summary>
	public sealed class MarkAttributesClass
	{
		public GtkSource.Internal.MarkAttributesClassOwnedHandle Handle { get; }
		public MarkAttributesClass(GtkSource.Internal.MarkAttributesClassOwnedHandle handle)
		{
			this.Handle = handle;
		}
		public MarkAttributesClass () : this(GtkSource.Internal.MarkAttributesClassOwnedHandle.Create ())
		{
		}
		public bool Equals (MarkAttributesClass? other)
		{
			if (other is null) {
			   return false;
			}
			if (object.ReferenceEquals (this, other)) {
			   return true;
			}
			return this.Handle.Equals (other.Handle);
		}
		public override bool Equals (object? obj)
		{
			if (object.ReferenceEquals (this, obj)) {
				return true;
			}
			return obj is MarkAttributesClass tmp && Equals (tmp);
		}
		public override int GetHashCode () => this.Handle.GetHashCode ();
	}
}
