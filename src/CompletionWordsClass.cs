namespace GtkSource {
	/// <summary>
	/// Wraps an owned class-struct handle.
	/// </summary>
	public sealed class CompletionWordsClass
	{
		public GtkSource.Internal.CompletionWordsClassOwnedHandle Handle { get; }
		public CompletionWordsClass(GtkSource.Internal.CompletionWordsClassOwnedHandle handle)
		{
			this.Handle = handle;
		}
	}
}
