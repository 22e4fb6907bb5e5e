namespace GtkSource {
	/// <summary>
	/// Wraps an owned class-struct handle.
	/// </summary>
	public sealed class CompletionClass
	{
		public GtkSource.Internal.CompletionClassOwnedHandle Handle { get; }
		public CompletionClass(GtkSource.Internal.CompletionClassOwnedHandle handle)
		{
			this.Handle = handle;
		}
	}
}
