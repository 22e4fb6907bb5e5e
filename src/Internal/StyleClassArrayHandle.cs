/*
 * Converts between contiguous native arrays of StyleClassData structs and managed StyleClass
 * objects through SafeHandles. Reading through the unowned handle duplicates each struct so every
 * result owns separate memory; creating through the owned handle packs byte copies of the elements
 * into one GLib block that is freed on release.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	public abstract class StyleClassArrayHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected StyleClassArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
	public class StyleClassArrayUnownedHandle : StyleClassArrayHandle
	{
		static StyleClassArrayUnownedHandle nullHandle;
		private int length;

		public new static StyleClassArrayUnownedHandle NullHandle => nullHandle ?? (nullHandle = new StyleClassArrayUnownedHandle ());

		internal StyleClassArrayUnownedHandle () : base (false) {}
		
		public StyleClassArrayUnownedHandle (IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}
		
		public GtkSource.StyleClass[] ToArray (int length) => ToNullableArray (length) ?? throw new System.InvalidOperationException("Handle is invalid");
		/// <summary>
		/// Returns null for a zero pointer; otherwise it reads length structs at multiples of the
		/// marshalled size, for example offsets 0, 16, 32 and 48 for four 16-byte structs.
		/// </summary>
		public GtkSource.StyleClass[]? ToNullableArray (int length)
		{
			if (IsInvalid)
				return null;
			var arr = new GtkSource.StyleClass[length];
			var curPtr = handle;
			for (int i = 0; i < length; i++) {
				var unowned = new StyleClassUnownedHandle (curPtr);
				var owned = unowned.Copy ();
				arr[i] = new GtkSource.StyleClass (owned);
				// Stride equals the marshalled size.
				curPtr += Marshal.SizeOf<StyleClassData> ();
			}
			return arr;
		}
		
		protected override bool ReleaseHandle ()
		{
			// Never reached in normal use, because the base was told the handle is not owned.
			throw new System.Exception ("UnownedHandle must not be freed");
		}
	}
	public class StyleClassArrayOwnedHandle : StyleClassArrayHandle
	{
		StyleClassArrayOwnedHandle (IntPtr ptr) : base (true) => SetHandle (ptr);

		public unsafe static StyleClassArrayOwnedHandle Create (GtkSource.StyleClass[] data)
		{
			var structSize = Marshal.SizeOf<StyleClassData> ();
			var ptr = (StyleClassData*) GLib.Functions.MallocN ((nuint) data.Length, (nuint) structSize);
			var iterator = ptr;
			for (int i = 0; i < data.Length; i++) {
				// DangerousGetHandle takes no reference, so each source StyleClass must remain
				// alive while its bytes are copied.
				var source = (StyleClassData*) data[i].Handle.DangerousGetHandle ();
				System.Buffer.MemoryCopy (source, iterator, structSize, structSize);
				++iterator;
			}
			return new StyleClassArrayOwnedHandle ((IntPtr) ptr);
		}
		
		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (this.handle);
			return true;
		}
	}
}
