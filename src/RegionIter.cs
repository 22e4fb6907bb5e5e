namespace GtkSource {
	/// <summary>
	/// Wraps an owned GtkSourceRegionIter handle.
	/// </summary>
	public sealed class RegionIter
	{
		public GtkSource.Internal.RegionIterOwnedHandle Handle { get; }
		public RegionIter(GtkSource.Internal.RegionIterOwnedHandle handle)
		{
			this.Handle = handle;
		}
	}
}
