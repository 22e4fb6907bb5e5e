using System;

namespace GtkSource {
	/// <summary>
	/// Wraps an owned class-struct handle. Equality and hashing both go through the handle, so two
	/// wrappers over the same native struct compare equal and hash alike.
	/// </summary>
	public sealed class CompletionClass
	{
		public GtkSource.Internal.CompletionClassOwnedHandle Handle { get; }
		public CompletionClass(GtkSource.Internal.CompletionClassOwnedHandle handle)
		{
			this.Handle = handle;
		}
		public CompletionClass () : this(GtkSource.Internal.CompletionClassOwnedHandle.Create ())
		{
		}
		public bool Equals (CompletionClass? other)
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
			return obj is CompletionClass tmp && Equals (tmp);
		}
		public override int GetHashCode () => this.Handle.GetHashCode ();
	}
}
