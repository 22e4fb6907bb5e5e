/*
 * Pairs an owned native handle with equality semantics. Two instances are equal exactly when they
 * are the same object or their handles are equal.
 */
using System;

namespace GtkSource
{
	public sealed class LanguageClass : IEquatable<LanguageClass>
	{
		public Internal.LanguageClassOwnedHandle Handle { get; } 

		public LanguageClass(Internal.LanguageClassOwnedHandle handle)
		=> Handle = handle;

		public LanguageClass()
		=> Handle = Internal.LanguageClassOwnedHandle.Create();

		public bool Equals(LanguageClass? other)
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
			
			// The object overload sends matches to the typed Equals, so both overloads follow the
			// same handle rule.
			if(!(obj is LanguageClass _other))
			{
				return false;
			}

			return Equals(_other);
		}

		public override int GetHashCode() => this.Handle.GetHashCode();
	}
}
