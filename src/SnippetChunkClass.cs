namespace GtkSource {
	/// <summary>
	/// Wraps an owned class-struct handle.
	/// </summary>
	public sealed class SnippetChunkClass
	{
		public GtkSource.Internal.SnippetChunkClassOwnedHandle Handle { get; }
		public SnippetChunkClass(GtkSource.Internal.SnippetChunkClassOwnedHandle handle)
		{
			this.Handle = handle;
		}
	}
}
