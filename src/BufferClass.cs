using System;
using System.Diagnostics.CodeAnalysis;

namespace GtkSource {
	/// <summary>
	/// Wraps an owned class-struct handle. Equality and hashing both go through the handle, so two
	/// wrappers over the same native struct compare equal and hash alike.
	/// </summary>
	public sealed class BufferClass
	{
		public GtkSource.Internal.BufferClassOwnedHandle Handle { get; }
		public BufferClass(GtkSource.Internal.BufferClassOwnedHandle handle)
		{
			this.Handle = handle;
		}
		/// <summary>Initializes a new instance of the <see cref="BufferClass"/> class.</summary>
		public BufferClass () : this(GtkSource.Internal.BufferClassOwnedHandle.Create ())
		{
		}
		/// <summary>Determine whether the underlying handle is equal to another handle.</summary>
		/// <param name="other">A handle to compare with this instance.</param>
		/// <returns><c>true</c> if both handles are equal.</returns>
		public bool Equals (BufferClass? other)
		{
			if (other is null) {
			   return false;
			}
			if (object.ReferenceEquals (this, other)) {
			   return true;
			}
			// Compares handles, not references, so distinct wrappers of one struct are equal.
			return this.Handle.Equals (other.Handle);
		}
		/// <inheritdoc />
		public override bool Equals (object? obj)
		{
			if (object.ReferenceEquals (this, obj)) {
				return true;
			}
			return obj is BufferClass tmp && Equals (tmp);
		}
		/// <inheritdoc />
		public override int GetHashCode () => this.Handle.GetHashCode ();
	}
}
