/*
 * Wraps a native array of MarkClassData structs placed end to end, and converts it to and from
 * managed GtkSource.MarkClass arrays. The unowned variant never frees the array it reads and gives
 * each element its own owned copy. The owned variant packs managed elements into one GLib block
 * and frees it on release.
 */
namespace GtkSource.Internal {
	using System;
	using System.Runtime.InteropServices;

	public abstract class MarkClassArrayHandle : SafeHandle {
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected MarkClassArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}

	public class MarkClassArrayUnownedHandle : MarkClassArrayHandle {
		/// <summary>
		/// Shared instance created on first access, holding a zero pointer so IsInvalid is true.
		/// </summary>
		private static MarkClassArrayUnownedHandle nullHandle = null;
		public static MarkClassArrayUnownedHandle NullHandle {
			get { return nullHandle ?? (nullHandle = new MarkClassArrayUnownedHandle());}
		}

		private int length = 0;

		internal MarkClassArrayUnownedHandle () : base (false) {}

		public MarkClassArrayUnownedHandle(IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle(ptr);
		}

		public GtkSource.MarkClass[] ToArray (int length)
		{
			var result = ToNullableArray (length);
			if (result == null)
				throw new InvalidOperationException ("Handle is invalid");
			return result;
		}
		
		public GtkSource.MarkClass[] ToNullableArray (int length)
		{
			// An invalid handle returns null; ToArray raises an InvalidOperationException for that
			// case.
			if (IsInvalid)
				return null;
			var result = new GtkSource.MarkClass[length];
			IntPtr scan_ptr = handle;
			// Each step copies one struct and advances by Marshal.SizeOf; for length 2 and size S
			// the reads begin at handle and handle+S.
			for (int i = 0; i < length; ++i) {
				var elementHandle = new MarkClassUnownedHandle(scan_ptr).Copy();
				result[i] = new GtkSource.MarkClass(elementHandle);
				scan_ptr += Marshal.SizeOf<MarkClassData>();
			}
			return result;
		}
		
		protected override bool ReleaseHandle()
		{
			// ownsHandle is false here, so SafeHandle never routes release through this method
			// unless that rule is broken.
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class MarkClassArrayOwnedHandle : MarkClassArrayHandle {
		private MarkClassArrayOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle(ptr);
		}
		
		public static unsafe MarkClassArrayOwnedHandle Create (GtkSource.MarkClass[] data)
		{
			int single_size = Marshal.SizeOf<MarkClassData>();
			// One contiguous block of data.Length structs; the typed pointer increment moves one
			// struct forward.
			var ptr = (MarkClassData*) GLib.Functions.MallocN((nuint) data.Length, (nuint) single_size);
			var scan = ptr;
			for (int i = 0 ; i < data.Length ; ++i) {
				var single_data = (MarkClassData*) data[i].Handle.DangerousGetHandle();
				System.Buffer.MemoryCopy(single_data, scan, single_size, single_size);
				++scan;
			}
			return new MarkClassArrayOwnedHandle((IntPtr) ptr);
		}
		
		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle); 
			return true;
		}
	}
}
