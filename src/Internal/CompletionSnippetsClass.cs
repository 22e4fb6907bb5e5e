#nullable enable

using System;
using System.Runtime.InteropServices;
using static GObject.Internal.ObjectClass;

namespace GtkSource.Internal {
	/// <summary>
	/// Owned handle over a GLib-allocated CompletionSnippetsClassData block, freed with GLib's free
	/// when the handle is released.
	/// </summary>
	public class CompletionSnippetsClassOwnedHandle : CompletionSnippetsClassHandle {
		internal CompletionSnippetsClassOwnedHandle() : base (true) { }

		public CompletionSnippetsClassOwnedHandle(nint ptr) : base(true) {
			SetHandle (ptr);
		}

		public static CompletionSnippetsClassOwnedHandle Create ()
		{
			// Allocated with GLib's malloc so that the GLib free in ReleaseHandle matches the
			// allocator.
			var ptr = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<CompletionSnippetsClassData>());
			// fDeleteOld is false because the new block holds no earlier structure whose fields
			// would need releasing.
			Marshal.StructureToPtr (new CompletionSnippetsClassData() { }, ptr, false);
			return new CompletionSnippetsClassOwnedHandle (ptr);
		}

		/// <summary>Copy the contents to a pointer.</summary>
		/// <param name="ptr">A pointer to the memory to copy to.</param>
		/// <remarks>This is intended for applications that allocate a block of
		/// native memory (as opposed to using an structure allocated by
		/// the C library).</remarks>
		public void CopyTo (nint ptr)
		{
			// Goes through a managed copy of the struct; the target block must hold at least
			// Marshal.SizeOf bytes of it.
			Marshal.StructureToPtr (Marshal.PtrToStructure<CompletionSnippetsClassData>(handle), ptr, false);
		}

		/// <summary>Copy the contents to a pointer.</summary>
		/// <remarks>Copies the structure into memory that is managed by the C library.  Use <see cref="GLib.Functions.Free" /> to free this memory when done</remarks>
		/// <returns>Handle that can be used to access the copy</returns>
		public CompletionSnippetsClassUnownedHandle UnownedCopy ()
		{
			var size = Marshal.SizeOf<CompletionSnippetsClassData>();
			// Memdup2 copies the bytes into a separate GLib block, so the copy does not depend on
			// this handle's lifetime.
			return new CompletionSnippetsClassUnownedHandle (GLib.Functions.Memdup2(handle, (nuint) size));
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

	public abstract class CompletionSnippetsClassArrayHandle : SafeHandle {
		public sealed override bool IsInvalid { get => handle == IntPtr.Zero; }

		protected CompletionSnippetsClassArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) { }
	}

	public class CompletionSnippetsClassArrayUnownedHandle : CompletionSnippetsClassArrayHandle {
		static CompletionSnippetsClassArrayUnownedHandle? nullHandle;
		int length;

		public new static CompletionSnippetsClassArrayUnownedHandle NullHandle {
			get => nullHandle ?? (nullHandle = new CompletionSnippetsClassArrayUnownedHandle ());
		}

		internal CompletionSnippetsClassArrayUnownedHandle () : base (false) { }

		public CompletionSnippetsClassArrayUnownedHandle (nint ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}

		public GtkSource.CompletionSnippetsClass[] ToArray (int length)
		{
			// Throws when the handle is zero instead of returning null.
			return ToNullableArray (length) ?? throw new InvalidOperationException ("Handle is invalid");
		}

		public GtkSource.CompletionSnippetsClass[]? ToNullableArray (int length)
		{
			if (IsInvalid) {
				return null;
			}

			// Elements sit back to back: element i starts at handle + i * Marshal.SizeOf.
			GtkSource.CompletionSnippetsClass[] result = new GtkSource.CompletionSnippetsClass[length];

			nint currentHandle = handle;

			for (int i = 0; i < length; i++) {
				// Each element is duplicated into its own owned block, so the result does not
				// depend on the native array staying alive.
				var ownedHandle = new CompletionSnippetsClassUnownedHandle(currentHandle).Copy ();
				result [i] = new GtkSource.CompletionSnippetsClass (ownedHandle);
				currentHandle += Marshal.SizeOf<CompletionSnippetsClassData>();
			}

			return result;
		}

		protected override bool ReleaseHandle ()
		{
			// ownsHandle is false, so SafeHandle never calls this for unowned memory.
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class CompletionSnippetsClassArrayOwnedHandle : CompletionSnippetsClassArrayHandle {
		CompletionSnippetsClassArrayOwnedHandle (nint ptr) : base (true) { SetHandle (ptr); }

		public unsafe static CompletionSnippetsClassArrayOwnedHandle Create (GtkSource.CompletionSnippetsClass[] data)
		{
			var size = Marshal.SizeOf<CompletionSnippetsClassData>();
			// With an empty array GLib returns null, which makes the resulting handle invalid.
			var mem = (CompletionSnippetsClassData*) GLib.Functions.MallocN ((nuint) data.Length, (nuint) size);
			var current = mem;
			for (int i = 0; i < data.Length; i++) {
				// DangerousGetHandle adds no reference, so each element must stay alive until its
				// bytes are copied.
				var src = (CompletionSnippetsClassData*) data [i].Handle.DangerousGetHandle ();
				System.Buffer.MemoryCopy (src, current, size, size);
				// Pointer arithmetic on the typed pointer moves forward by one whole struct.
				current++;
			}
			return new CompletionSnippetsClassArrayOwnedHandle ((IntPtr) mem);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

}
