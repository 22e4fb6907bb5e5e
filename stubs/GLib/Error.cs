// Stand-in for the managed GObject runtime: GError as a boxed value, over libglib.
namespace GLib
{
	public class Error
	{
		public Internal.ErrorOwnedHandle Handle { get; }

		public Error(Internal.ErrorOwnedHandle handle) => Handle = handle;

		public string Message => Handle.Message;
	}
}
