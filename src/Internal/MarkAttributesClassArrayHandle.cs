/*
 * Wraps a native array of MarkAttributesClassData structs stored back to back, and converts
 * between it and managed GtkSource.MarkAttributesClass arrays. The unowned variant reads an array
 * it never frees. It copies each element into its own GLib allocation before wrapping it, so the
 * results outlive the source array. The owned variant builds one new GLib block from managed
 * elements by copying their struct bytes in order, and frees that block on release.
 */
namespace GtkSource.Internal {
	using System;
	using System.Runtime.InteropServices;

	public abstract class MarkAttributesClassArrayHandle : SafeHandle {
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected MarkAttributesClassArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}

	public class MarkAttributesClassArrayUnownedHandle : MarkAttributesClassArrayHandle {
		/// <summary>
		/// Created lazily on first access and then shared; its pointer stays zero, so IsInvalid is
		/// true for it.
		/// </summary>
		private static MarkAttributesClassArrayUnownedHandle nullHandle = null;
		public static MarkAttributesClassArrayUnownedHandle NullHandle {
			get { return nullHandle ?? (nullHandle = new MarkAttributesClassArrayUnownedHandle());}
		}

		private int length = 0;

		internal MarkAttributesClassArrayUnownedHandle () : base (false) {}

		public MarkAttributesClassArrayUnownedHandle(IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle(ptr);
		}

		public GtkSource.MarkAttributesClass[] ToArray (int length)
		{
			var result = ToNullableArray (length);
			if (result == null)
				throw new InvalidOperationException ("Handle is invalid");
			return result;
		}
		
		public GtkSource.MarkAttributesClass[] ToNullableArray (int length)
		{
			// A zero pointer yields null here, which ToArray turns into an
			// InvalidOperationException.
			if (IsInvalid)
				return null;
			var result = new GtkSource.MarkAttributesClass[length];
			IntPtr scan_ptr = handle;
			// Elements are read at a stride of Marshal.SizeOf; with length 3 and size S the reads
			// start at handle, handle+S and handle+2S. A length of 0 on a valid handle gives an
			// empty array.
			for (int i = 0; i < length; ++i) {
				var elementHandle = new MarkAttributesClassUnownedHandle(scan_ptr).Copy();
				result[i] = new GtkSource.MarkAttributesClass(elementHandle);
				scan_ptr += Marshal.SizeOf<MarkAttributesClassData>();
			}
			return result;
		}
		
		protected override bool ReleaseHandle()
		{
			// Unowned handles pass false for ownsHandle, so SafeHandle does not call this; the
			// throw fires only if that rule is broken.
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class MarkAttributesClassArrayOwnedHandle : MarkAttributesClassArrayHandle {
		private MarkAttributesClassArrayOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle(ptr);
		}
		
		public static unsafe MarkAttributesClassArrayOwnedHandle Create (GtkSource.MarkAttributesClass[] data)
		{
			int single_size = Marshal.SizeOf<MarkAttributesClassData>();
			// MallocN reserves data.Length structs in one block, and ++scan on the typed pointer
			// advances by exactly one struct.
			var ptr = (MarkAttributesClassData*) GLib.Functions.MallocN((nuint) data.Length, (nuint) single_size);
			var scan = ptr;
			for (int i = 0 ; i < data.Length ; ++i) {
				// Reads the element's own native struct through its handle, so each element must
				// hold a live allocation while copying runs.
				var single_data = (MarkAttributesClassData*) data[i].Handle.DangerousGetHandle();
				System.Buffer.MemoryCopy(single_data, scan, single_size, single_size);
				++scan;
			}
			return new MarkAttributesClassArrayOwnedHandle((IntPtr) ptr);
		}
		
		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle); 
			return true;
		}
	}
}
