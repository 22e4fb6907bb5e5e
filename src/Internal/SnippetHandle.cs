/*
 * Wraps a native snippet pointer in the shared GObject handle base.
 */
namespace GtkSource.Internal {
	public class SnippetHandle : GObject.Internal.ObjectHandle {
		public SnippetHandle (System.IntPtr handle) : base (handle)
		{
		}
	}
}
