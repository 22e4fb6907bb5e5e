// Stand-in for the managed GObject runtime: the handle of a GObject instance. It releases the
// reference its wrapper took (a toggle reference, or a plain one for a second wrapper).
using System;
using System.Runtime.InteropServices;

namespace GObject.Internal
{
	public class ObjectHandle : SafeHandle
	{
		internal enum Hold { None, Toggle, Ref }

		internal Hold Kind;
		internal readonly long Serial = System.Threading.Interlocked.Increment(ref lastSerial);
		static long lastSerial;

		public ObjectHandle(IntPtr handle) : base(IntPtr.Zero, true)
		{
			SetHandle(handle);
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		protected override bool ReleaseHandle()
		{
			// May run on the finalizer thread: the native release is done later on the thread that
			// iterates the main context or wraps objects.
			if (Kind != Hold.None)
				InstanceCache.QueueRelease(this, handle);
			return true;
		}
	}

	/// <summary>The handle of a GInitiallyUnowned instance; its wrapper sinks the floating reference.</summary>
	public class InitiallyUnownedHandle : ObjectHandle
	{
		public InitiallyUnownedHandle(IntPtr handle) : base(handle) { }
	}
}
