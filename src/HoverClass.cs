/*
 * Wraps an owned native handle, or allocates a new one through Create, so that two wrappers
 * compare equal and hash alike whenever their handles do.
 */
using System;

namespace GtkSource
{
	public sealed class HoverClass : IEquatable<HoverClass>
	{
		public Internal.HoverClassOwnedHandle Handle { get; } 

		public HoverClass(Internal.HoverClassOwnedHandle handle)
		=> Handle = handle;

		public HoverClass()
		=> Handle = Internal.HoverClassOwnedHandle.Create();

		public bool Equals(HoverClass? other)
		{
			if(other is null)
				return false;

			if(ReferenceEquals(this, other))
				return true;
			
			// Distinct wrapper objects around the same handle count as equal here, which matches
			// GetHashCode.
			return this.Handle.Equals(other.Handle);
		}

		public override bool Equals(object? obj)
		{
			if(ReferenceEquals(this, obj))
				return true;
			
			if(!(obj is HoverClass _other))
			{
				return false;
			}

			return Equals(_other);
		}

		public override int GetHashCode() => this.Handle.GetHashCode();
	}
}
