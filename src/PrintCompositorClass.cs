namespace GtkSource {
	/// <summary>
	/// Wraps an owned class-struct handle.
	/// </summary>
	public sealed class PrintCompositorClass
	{
		public GtkSource.Internal.PrintCompositorClassOwnedHandle Handle { get; }
		public PrintCompositorClass(GtkSource.Internal.PrintCompositorClassOwnedHandle handle)
		{
			this.Handle = handle;
		}
	}
}
