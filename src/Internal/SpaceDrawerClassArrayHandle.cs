/*
 * Reads and builds contiguous native arrays of SpaceDrawerClassData structs behind SafeHandles.
 * The unowned handle only reads, turning each struct into its own duplicated copy before wrapping
 * it; the owned handle allocates one GLib block, fills it with byte copies of each element's
 * struct, and frees it when released.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	public abstract class SpaceDrawerClassArrayHandle : SafeHandle
	{
		/// <summary>
		/// Zero is the only invalid pointer, so the shared NullHandle, created on first use with no
		/// pointer, reports invalid.
		/// </summary>
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected SpaceDrawerClassArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
	public class SpaceDrawerClassArrayUnownedHandle : SpaceDrawerClassArrayHandle
	{
		static SpaceDrawerClassArrayUnownedHandle nullHandle;
		private int length;

		public new static SpaceDrawerClassArrayUnownedHandle NullHandle => nullHandle ?? (nullHandle = new SpaceDrawerClassArrayUnownedHandle ());

		internal SpaceDrawerClassArrayUnownedHandle () : base (false) {}
		
		public SpaceDrawerClassArrayUnownedHandle (IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}
		
		public GtkSource.SpaceDrawerClass[] ToArray (int length) => ToNullableArray (length) ?? throw new System.InvalidOperationException("Handle is invalid");
		/// <summary>
		/// Reads length consecutive structs, stepping by their marshalled size; with a 32-byte
		/// struct and length 2 it reads offsets 0 and 32. A zero handle yields null, and a length
		/// of 0 yields an empty array.
		/// </summary>
		public GtkSource.SpaceDrawerClass[]? ToNullableArray (int length)
		{
			if (IsInvalid)
				return null;
			var arr = new GtkSource.SpaceDrawerClass[length];
			var curPtr = handle;
			for (int i = 0; i < length; i++) {
				var unowned = new SpaceDrawerClassUnownedHandle (curPtr);
				var owned = unowned.Copy ();
				arr[i] = new GtkSource.SpaceDrawerClass (owned);
				// Steps by the marshalled size.
				curPtr += Marshal.SizeOf<SpaceDrawerClassData> ();
			}
			return arr;
		}
		
		protected override bool ReleaseHandle ()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}
	}
	public class SpaceDrawerClassArrayOwnedHandle : SpaceDrawerClassArrayHandle
	{
		SpaceDrawerClassArrayOwnedHandle (IntPtr ptr) : base (true) => SetHandle (ptr);

		public unsafe static SpaceDrawerClassArrayOwnedHandle Create (GtkSource.SpaceDrawerClass[] data)
		{
			var structSize = Marshal.SizeOf<SpaceDrawerClassData> ();
			// One GLib allocation holds every element back to back; each is a shallow byte copy of
			// that element's native struct.
			var ptr = (SpaceDrawerClassData*) GLib.Functions.MallocN ((nuint) data.Length, (nuint) structSize);
			var iterator = ptr;
			for (int i = 0; i < data.Length; i++) {
				var source = (SpaceDrawerClassData*) data[i].Handle.DangerousGetHandle ();
				System.Buffer.MemoryCopy (source, iterator, structSize, structSize);
				++iterator;
			}
			return new SpaceDrawerClassArrayOwnedHandle ((IntPtr) ptr);
		}
		
		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (this.handle);
			return true;
		}
	}
}
