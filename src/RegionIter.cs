using System;

namespace GtkSource {
	/// <summary>
	/// Wraps an owned GtkSourceRegionIter handle. Equality and hashing both go through the handle,
	/// so two wrappers over the same native iterator compare equal and hash alike.
	/// </summary>
	public sealed class RegionIter
	{
		public GtkSource.Internal.RegionIterOwnedHandle Handle { get; }
		public RegionIter(GtkSource.Internal.RegionIterOwnedHandle handle)
		{
			this.Handle = handle;
		}
		public RegionIter () : this(GtkSource.Internal.RegionIterOwnedHandle.Create ())
		{
		}
		public bool Equals (RegionIter? other)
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
			return obj is RegionIter tmp && Equals (tmp);
		}
		public override int GetHashCode () => this.Handle.GetHashCode ();
	}
}
