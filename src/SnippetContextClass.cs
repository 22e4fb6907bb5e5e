namespace GtkSource {
	/// <summary>
	/// Wraps an owned class-struct handle.
	/// </summary>
	public sealed class SnippetContextClass
	{
		public GtkSource.Internal.SnippetContextClassOwnedHandle Handle { get; }
		public SnippetContextClass(GtkSource.Internal.SnippetContextClassOwnedHandle handle)
		{
			this.Handle = handle;
		}
	}
}
