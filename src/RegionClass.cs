namespace GtkSource {
	/// <summary>
	/// Wraps an owned class-struct handle.
	/// </summary>
	public sealed class RegionClass
	{
		public GtkSource.Internal.RegionClassOwnedHandle Handle { get; }
		public RegionClass(GtkSource.Internal.RegionClassOwnedHandle handle)
		{
			this.Handle = handle;
		}
	}
}
