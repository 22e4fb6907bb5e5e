using System;

namespace GtkSource {
	/// <summary>
	/// Wraps an owned class-struct handle. Equality and hashing both go through the handle, so two
	/// wrappers over the same native struct compare equal and hash alike.
	/// </summary>
	public sealed class CompletionCellClass
	{
		public GtkSource.Internal.CompletionCellClassOwnedHandle Handle { get; }
		public CompletionCellClass(GtkSource.Internal.CompletionCellClassOwnedHandle handle)
		{
			this.Handle = handle;
		}
		public CompletionCellClass () : this(GtkSource.Internal.CompletionCellClassOwnedHandle.Create ())
		{
		}
		public bool Equals (CompletionCellClass? other)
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
			return obj is CompletionCellClass tmp && Equals (tmp);
		}
		public override int GetHashCode () => this.Handle.GetHashCode ();
	}
}
