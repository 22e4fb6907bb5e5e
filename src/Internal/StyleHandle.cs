/*
 * Wraps a native style object pointer in the shared GObject handle base.
 */
namespace GtkSource.Internal {
	public class StyleHandle : GObject.Internal.ObjectHandle {
		public StyleHandle (System.IntPtr handle) : base (handle)
		{
		}
	}
}
