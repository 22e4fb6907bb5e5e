namespace GtkSource {
	/// <summary>
	/// Wraps an owned class-struct handle.
	/// </summary>
	public sealed class SnippetManagerClass
	{
		public GtkSource.Internal.SnippetManagerClassOwnedHandle Handle { get; }
		public SnippetManagerClass(GtkSource.Internal.SnippetManagerClassOwnedHandle handle)
		{
			this.Handle = handle;
		}
	}
}
