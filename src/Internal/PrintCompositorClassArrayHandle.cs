/*
 * Wraps a native array of PrintCompositorClassData structs laid out consecutively, and maps it to
 * and from managed GtkSource.PrintCompositorClass arrays. Reading through the unowned variant
 * gives every element a fresh owned copy, and the source memory is never freed. Building through
 * the owned variant copies each managed element's struct bytes into one GLib block. That block is
 * released with GLib when the handle is released.
 */
namespace GtkSource.Internal {
	using System;
	using System.Runtime.InteropServices;

	public abstract class PrintCompositorClassArrayHandle : SafeHandle {
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected PrintCompositorClassArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}

	public class PrintCompositorClassArrayUnownedHandle : PrintCompositorClassArrayHandle {
		/// <summary>
		/// Shared, lazily created handle with a zero pointer, so IsInvalid reports true.
		/// </summary>
		private static PrintCompositorClassArrayUnownedHandle nullHandle = null;
		public static PrintCompositorClassArrayUnownedHandle NullHandle {
			get { return nullHandle ?? (nullHandle = new PrintCompositorClassArrayUnownedHandle());}
		}

		private int length = 0;

		internal PrintCompositorClassArrayUnownedHandle () : base (false) {}

		public PrintCompositorClassArrayUnownedHandle(IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle(ptr);
		}

		public GtkSource.PrintCompositorClass[] ToArray (int length)
		{
			var result = ToNullableArray (length);
			if (result == null)
				throw new InvalidOperationException ("Handle is invalid");
			return result;
		}
		
		public GtkSource.PrintCompositorClass[] ToNullableArray (int length)
		{
			// Returns null for a zero pointer; ToArray converts that into an
			// InvalidOperationException.
			if (IsInvalid)
				return null;
			var result = new GtkSource.PrintCompositorClass[length];
			IntPtr scan_ptr = handle;
			// Walks the array by Marshal.SizeOf per element; for length 3 and size S the offsets
			// read are 0, S and 2S from handle.
			for (int i = 0; i < length; ++i) {
				var elementHandle = new PrintCompositorClassUnownedHandle(scan_ptr).Copy();
				result[i] = new GtkSource.PrintCompositorClass(elementHandle);
				scan_ptr += Marshal.SizeOf<PrintCompositorClassData>();
			}
			return result;
		}
		
		protected override bool ReleaseHandle()
		{
			// With ownsHandle false, SafeHandle skips this method; reaching it means that rule was
			// broken.
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class PrintCompositorClassArrayOwnedHandle : PrintCompositorClassArrayHandle {
		private PrintCompositorClassArrayOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle(ptr);
		}
		
		public static unsafe PrintCompositorClassArrayOwnedHandle Create (GtkSource.PrintCompositorClass[] data)
		{
			int single_size = Marshal.SizeOf<PrintCompositorClassData>();
			// MallocN sizes the block as data.Length times single_size, and ++scan moves one
			// struct at a time.
			var ptr = (PrintCompositorClassData*) GLib.Functions.MallocN((nuint) data.Length, (nuint) single_size);
			var scan = ptr;
			for (int i = 0 ; i < data.Length ; ++i) {
				var single_data = (PrintCompositorClassData*) data[i].Handle.DangerousGetHandle();
				System.Buffer.MemoryCopy(single_data, scan, single_size, single_size);
				++scan;
			}
			return new PrintCompositorClassArrayOwnedHandle((IntPtr) ptr);
		}
		
		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle); 
			return true;
		}
	}
}
