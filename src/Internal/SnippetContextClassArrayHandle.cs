/*
 * Declares the array handle base for context class structs together with its unowned and owned
 * subclasses. The unowned subclass copies each element of a native array into a managed wrapper
 * with its own GLib copy. The owned subclass packs wrappers into one GLib block that it frees on
 * release.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal
{
    public abstract class SnippetContextClassArrayHandle : SafeHandle 
    {
        public override sealed bool IsInvalid => handle == IntPtr.Zero;
        protected SnippetContextClassArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
        {
        }
    }
}

namespace GtkSource.Internal {
	/// <summary>
	/// Reads a native array of context class structs without owning it.
	/// </summary>
	public class SnippetContextClassArrayUnownedHandle : SnippetContextClassArrayHandle
	{
		static SnippetContextClassArrayUnownedHandle nullHandle;
		private int length;

		/// <summary>
		/// A shared instance with a zero pointer, built lazily on first access.
		/// </summary>
		public new static SnippetContextClassArrayUnownedHandle NullHandle => nullHandle ?? (nullHandle = new SnippetContextClassArrayUnownedHandle ());

		internal SnippetContextClassArrayUnownedHandle () : base (false) {}
		
		public SnippetContextClassArrayUnownedHandle (System.IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}
		
		/// <summary>
		/// Turns the null that ToNullableArray returns for a zero pointer into an
		/// InvalidOperationException.
		/// </summary>
		public GtkSource.SnippetContextClass[] ToArray (int length) => ToNullableArray (length) ?? throw new System.InvalidOperationException("Handle is invalid");
		/// <summary>
		/// Returns null for a zero pointer. Otherwise it reads length structs, so length 2 with
		/// size S reads at handle and at handle plus S. A negative length makes the allocation
		/// throw.
		/// </summary>
		public GtkSource.SnippetContextClass[]? ToNullableArray (int length)
		{
			if (IsInvalid)
				return null;
			var arr = new GtkSource.SnippetContextClass[length];
			var curPtr = handle;
			for (int i = 0; i < length; i++) {
				var unowned = new SnippetContextClassUnownedHandle (curPtr);
				// Copy gives each wrapper its own GLib copy, independent of the native array's
				// lifetime.
				var owned = unowned.Copy ();
				arr[i] = new GtkSource.SnippetContextClass (owned);
				// The stride is the marshalled struct size.
				curPtr += System.Runtime.InteropServices.Marshal.SizeOf<SnippetContextClassData> ();
			}
			return arr;
		}
		
		/// <summary>
		/// SafeHandle calls this only for owning handles, and this one passes ownsHandle false.
		/// </summary>
		protected override bool ReleaseHandle ()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}
	}
	/// <summary>
	/// Owns a single GLib block holding context class structs laid out back to back.
	/// </summary>
	public class SnippetContextClassArrayOwnedHandle : SnippetContextClassArrayHandle
	{
		SnippetContextClassArrayOwnedHandle (System.IntPtr ptr) : base (true) => SetHandle (ptr);

		public unsafe static SnippetContextClassArrayOwnedHandle Create (GtkSource.SnippetContextClass[] data)
		{
			var structSize = System.Runtime.InteropServices.Marshal.SizeOf<SnippetContextClassData> ();
			// MallocN allocates Length times structSize bytes. Zero elements yields NULL and
			// therefore an invalid handle.
			var ptr = (SnippetContextClassData*) GLib.Functions.MallocN ((nuint) data.Length, (nuint) structSize);
			var iterator = ptr;
			for (int i = 0; i < data.Length; i++) {
				var source = (SnippetContextClassData*) data[i].Handle.DangerousGetHandle ();
				// Copies each wrapper's struct bytes by value into the current slot.
				System.Buffer.MemoryCopy (source, iterator, structSize, structSize);
				// Typed pointer arithmetic steps one struct, so the slots sit at offsets 0, S and
				// 2S.
				++iterator;
			}
			return new SnippetContextClassArrayOwnedHandle ((System.IntPtr) ptr);
		}
		
		protected override bool ReleaseHandle ()
		{
			// Frees the whole block in one call because Create allocated it as one block.
			GLib.Functions.Free (this.handle);
			return true;
		}
	}
}
