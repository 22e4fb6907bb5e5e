/*
 * Holds an owned native handle that is given to the constructor or created fresh, and bases all
 * equality and hashing on that handle rather than on the wrapper object.
 */
using System;

namespace GtkSource
{
	public sealed class HoverContextClass : IEquatable<HoverContextClass>
	{
		public Internal.HoverContextClassOwnedHandle Handle { get; } 

		public HoverContextClass(Internal.HoverContextClassOwnedHandle handle)
		=> Handle = handle;

		public HoverContextClass()
		=> Handle = Internal.HoverContextClassOwnedHandle.Create();

		public bool Equals(HoverContextClass? other)
		{
			if(other is null)
				return false;

			if(ReferenceEquals(this, other))
				return true;
			
			return this.Handle.Equals(other.Handle);
		}

		public override bool Equals(object? obj)
		{
			if(ReferenceEquals(this, obj))
				return true;
			
			// Any object that is not this type, including null, fails the pattern and is never
			// equal. A match goes on to the typed Equals.
			if(!(obj is HoverContextClass _other))
			{
				return false;
			}

			return Equals(_other);
		}

		public override int GetHashCode() => this.Handle.GetHashCode();
	}
}
