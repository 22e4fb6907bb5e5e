/*
 * Wraps a native snippet-manager pointer in the shared GObject handle base.
 */
namespace GtkSource.Internal {
	public class SnippetManagerHandle : GObject.Internal.ObjectHandle {
		public SnippetManagerHandle (System.IntPtr handle) : base (handle)
		{
		}
	}
}
