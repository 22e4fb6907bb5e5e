namespace GtkSource {
	/// <summary>
	/// Wraps an owned class-struct handle.
	/// </summary>
	public sealed class SpaceDrawerClass
	{
		public GtkSource.Internal.SpaceDrawerClassOwnedHandle Handle { get; }
		public SpaceDrawerClass(GtkSource.Internal.SpaceDrawerClassOwnedHandle handle)
		{
			this.Handle = handle;
		}
	}
}
