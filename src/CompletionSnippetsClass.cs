namespace GtkSource {
	/// <summary>
	/// Wraps an owned class-struct handle.
	/// </summary>
	public sealed class CompletionSnippetsClass
	{
		public GtkSource.Internal.CompletionSnippetsClassOwnedHandle Handle { get; }
		public CompletionSnippetsClass(GtkSource.Internal.CompletionSnippetsClassOwnedHandle handle)
		{
			this.Handle = handle;
		}
	}
}
