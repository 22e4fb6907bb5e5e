/*
 * Wraps a native snippet-context pointer in the shared GObject handle base.
 */
namespace GtkSource.Internal {
	public class SnippetContextHandle : GObject.Internal.ObjectHandle {
		public SnippetContextHandle (System.IntPtr handle) : base (handle)
		{
		}
	}
}
