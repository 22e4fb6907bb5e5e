namespace GtkSource {
	/// <summary>
	/// Wraps an owned class-struct handle.
	/// </summary>
	public sealed class AnnotationsClass
	{
		public GtkSource.Internal.AnnotationsClassOwnedHandle Handle { get; }
		public AnnotationsClass(GtkSource.Internal.AnnotationsClassOwnedHandle handle)
		{
			this.Handle = handle;
		}
	}
}
