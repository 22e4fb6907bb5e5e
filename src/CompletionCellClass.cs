namespace GtkSource {
	/// <summary>
	/// Wraps an owned class-struct handle.
	/// </summary>
	public sealed class CompletionCellClass
	{
		public GtkSource.Internal.CompletionCellClassOwnedHandle Handle { get; }
		public CompletionCellClass(GtkSource.Internal.CompletionCellClassOwnedHandle handle)
		{
			this.Handle = handle;
		}
	}
}
