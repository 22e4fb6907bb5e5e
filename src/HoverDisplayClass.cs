/*
 * Keeps one owned native handle, either passed in or newly created, and uses that handle as the
 * sole basis for Equals and GetHashCode.
 */
using System;

namespace GtkSource
{
	public sealed class HoverDisplayClass : IEquatable<HoverDisplayClass>
	{
		public Internal.HoverDisplayClassOwnedHandle Handle { get; } 

		public HoverDisplayClass(Internal.HoverDisplayClassOwnedHandle handle)
		=> Handle = handle;

		public HoverDisplayClass()
		=> Handle = Internal.HoverDisplayClassOwnedHandle.Create();

		public bool Equals(HoverDisplayClass? other)
		{
			if(other is null)
				return false;

			if(ReferenceEquals(this, other))
				return true;
			
			// Two wrappers holding equal handles are equal even when they are different objects,
			// which keeps Equals consistent with the handle-based hash.
			return this.Handle.Equals(other.Handle);
		}

		public override bool Equals(object? obj)
		{
			if(ReferenceEquals(this, obj))
				return true;
			
			if(!(obj is HoverDisplayClass _other))
			{
				return false;
			}

			return Equals(_other);
		}

		public override int GetHashCode() => this.Handle.GetHashCode();
	}
}
