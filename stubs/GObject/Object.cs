// Stand-in for the managed GObject runtime: the base of every object wrapper. It stores the
// handle it is given and adds no reference of its own.
using System;

namespace GObject
{
	public class Object : NativeObject, IDisposable
	{
		public Internal.ObjectHandle Handle { get; }

		protected Object(Internal.ObjectHandle handle)
		{
			Handle = handle;
		}

		protected Object(CreationData data)
		{
			Handle = data.Handle;
			data.Setup?.Invoke(this);
		}

		/// <summary>Drops the reference this wrapper holds; the wrapper is not used afterwards.</summary>
		public void Dispose()
		{
			Handle.Dispose();
			GC.SuppressFinalize(this);
		}
	}
}
