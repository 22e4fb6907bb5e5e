namespace GtkSource {
	/// <summary>
	/// Wraps an owned class-struct handle.
	/// </summary>
	public sealed class MarkAttributesClass
	{
		public GtkSource.Internal.MarkAttributesClassOwnedHandle Handle { get; }
		public MarkAttributesClass(GtkSource.Internal.MarkAttributesClassOwnedHandle handle)
		{
			this.Handle = handle;
		}
	}
}
