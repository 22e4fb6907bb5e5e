/*
 * Wraps one owned native handle, supplied or created by Create, and makes equality and hash code
 * follow that handle so wrapper copies match in sets and dictionaries.
 */
using System;

namespace GtkSource
{
	public sealed class IndenterInterface : IEquatable<IndenterInterface>
	{
		public Internal.IndenterInterfaceOwnedHandle Handle { get; } 

		public IndenterInterface(Internal.IndenterInterfaceOwnedHandle handle)
		=> Handle = handle;

		public IndenterInterface()
		=> Handle = Internal.IndenterInterfaceOwnedHandle.Create();

		public bool Equals(IndenterInterface? other)
		{
			if(other is null)
				return false;

			if(ReferenceEquals(this, other))
				return true;
			
			// Null gives false and the same instance gives true, so only distinct instances reach
			// this handle comparison.
			return this.Handle.Equals(other.Handle);
		}

		public override bool Equals(object? obj)
		{
			if(ReferenceEquals(this, obj))
				return true;
			
			if(!(obj is IndenterInterface _other))
			{
				return false;
			}

			return Equals(_other);
		}

		public override int GetHashCode() => this.Handle.GetHashCode();
	}
}
