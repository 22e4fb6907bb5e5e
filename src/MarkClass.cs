namespace GtkSource {
	/// <summary>
	/// Wraps an owned class-struct handle.
	/// </summary>
	public sealed class MarkClass
	{
		public GtkSource.Internal.MarkClassOwnedHandle Handle { get; }
		public MarkClass(GtkSource.Internal.MarkClassOwnedHandle handle)
		{
			this.Handle = handle;
		}
	}
}
