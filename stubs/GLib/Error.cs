// Stand-in for the managed GObject runtime: GError as a boxed value, over libglib, and the
// exception that carries its message.
using System;

namespace GLib
{
	public class Error
	{
		public Internal.ErrorOwnedHandle Handle { get; }

		public Error(Internal.ErrorOwnedHandle handle) => Handle = handle;

		public string Message => Handle.Message;
	}

	public class GException : Exception
	{
		public GException(Internal.ErrorOwnedHandle error) : base(error.Message)
		{
			error.Dispose();
		}
	}
}
