/*
 * Wraps a contiguous native block of SnippetManagerClassData structs in SafeHandles. The unowned
 * variant reads a block it does not free, duplicating each struct before wrapping it; the owned
 * variant allocates a block with GLib, byte-copies each element's struct into it, and frees it on
 * release.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	public abstract class SnippetManagerClassArrayHandle : SafeHandle
	{
		/// <summary>
		/// A zero pointer counts as invalid, which also makes the lazily created NullHandle
		/// invalid.
		/// </summary>
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected SnippetManagerClassArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
	public class SnippetManagerClassArrayUnownedHandle : SnippetManagerClassArrayHandle
	{
		static SnippetManagerClassArrayUnownedHandle nullHandle;
		private int length;

		public new static SnippetManagerClassArrayUnownedHandle NullHandle => nullHandle ?? (nullHandle = new SnippetManagerClassArrayUnownedHandle ());

		internal SnippetManagerClassArrayUnownedHandle () : base (false) {}
		
		public SnippetManagerClassArrayUnownedHandle (IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}
		
		public GtkSource.SnippetManagerClass[] ToArray (int length) => ToNullableArray (length) ?? throw new System.InvalidOperationException("Handle is invalid");
		/// <summary>
		/// Walks length structs from the start pointer and duplicates each one; with a 24-byte
		/// struct and length 3 it reads at offsets 0, 24 and 48. Returns null only when the pointer
		/// is zero.
		/// </summary>
		public GtkSource.SnippetManagerClass[]? ToNullableArray (int length)
		{
			if (IsInvalid)
				return null;
			var arr = new GtkSource.SnippetManagerClass[length];
			var curPtr = handle;
			for (int i = 0; i < length; i++) {
				var unowned = new SnippetManagerClassUnownedHandle (curPtr);
				var owned = unowned.Copy ();
				arr[i] = new GtkSource.SnippetManagerClass (owned);
				// Advances by the marshalled size.
				curPtr += Marshal.SizeOf<SnippetManagerClassData> ();
			}
			return arr;
		}
		
		protected override bool ReleaseHandle ()
		{
			// The handle is constructed with ownsHandle false, so SafeHandle never calls this; the
			// throw only surfaces misuse.
			throw new System.Exception ("UnownedHandle must not be freed");
		}
	}
	public class SnippetManagerClassArrayOwnedHandle : SnippetManagerClassArrayHandle
	{
		SnippetManagerClassArrayOwnedHandle (IntPtr ptr) : base (true) => SetHandle (ptr);

		public unsafe static SnippetManagerClassArrayOwnedHandle Create (GtkSource.SnippetManagerClass[] data)
		{
			var structSize = Marshal.SizeOf<SnippetManagerClassData> ();
			var ptr = (SnippetManagerClassData*) GLib.Functions.MallocN ((nuint) data.Length, (nuint) structSize);
			var iterator = ptr;
			for (int i = 0; i < data.Length; i++) {
				// DangerousGetHandle adds no reference, so each source element must stay alive
				// until its bytes are copied.
				var source = (SnippetManagerClassData*) data[i].Handle.DangerousGetHandle ();
				System.Buffer.MemoryCopy (source, iterator, structSize, structSize);
				++iterator;
			}
			return new SnippetManagerClassArrayOwnedHandle ((IntPtr) ptr);
		}
		
		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (this.handle);
			return true;
		}
	}
}
