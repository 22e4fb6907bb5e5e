namespace GtkSource {
	/// <summary>
	/// Wraps an owned class-struct handle.
	/// </summary>
	public sealed class StyleClass
	{
		public GtkSource.Internal.StyleClassOwnedHandle Handle { get; }
		public StyleClass(GtkSource.Internal.StyleClassOwnedHandle handle)
		{
			this.Handle = handle;
		}
	}
}
