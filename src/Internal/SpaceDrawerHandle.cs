/*
 * Wraps a native space-drawer pointer in the shared GObject handle base.
 */
namespace GtkSource.Internal {
	public class SpaceDrawerHandle : GObject.Internal.ObjectHandle {
		public SpaceDrawerHandle (System.IntPtr handle) : base (handle)
		{
		}
	}
}
