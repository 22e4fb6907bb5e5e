namespace GtkSource {
	/// <summary>
	/// Wraps an owned class-struct handle.
	/// </summary>
	public sealed class SnippetClass
	{
		public GtkSource.Internal.SnippetClassOwnedHandle Handle { get; }
		public SnippetClass(GtkSource.Internal.SnippetClassOwnedHandle handle)
		{
			this.Handle = handle;
		}
	}
}
