using System;

namespace GtkSource
{
	/// <summary>
	/// Managed wrapper for the owned native interface struct handle. Equals and GetHashCode
	/// both defer to the handle, keeping them consistent.
	/// </summary>
	public sealed class HoverProviderInterface : IEquatable<HoverProviderInterface>
	{
		public Internal.HoverProviderInterfaceOwnedHandle Handle { get; } 

		public HoverProviderInterface(Internal.HoverProviderInterfaceOwnedHandle handle)
		=> Handle = handle;

		public HoverProviderInterface()
		=> Handle = Internal.HoverProviderInterfaceOwnedHandle.Create();

		public bool Equals(HoverProviderInterface? other)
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
			
			if(!(obj is HoverProviderInterface _other))
			{
				return false;
			}

			return Equals(_other);
		}

		public override int GetHashCode() => this.Handle.GetHashCode();
	}
}
