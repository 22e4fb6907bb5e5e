// Stand-in for the managed GObject runtime: the GMountOperation wrapper base.
namespace Gio
{
	public class MountOperation : GObject.Object
	{
		protected MountOperation(GObject.Internal.ObjectHandle handle) : base(handle) { }
	}
}
