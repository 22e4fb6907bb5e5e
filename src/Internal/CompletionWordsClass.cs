/*
 * Moves the native class structure of the completion-words type between native memory and managed
 * code. The base handle reads the parent class out of the structure and compares handles by
 * address. The unowned variant views memory it never frees but can duplicate it, while the owned
 * variant allocates, copies and frees with GLib. The array handles apply the same scheme to
 * structures laid end to end.
 */
#nullable enable

using System;
using System.Runtime.InteropServices;
using static GObject.Internal.ObjectClass;

namespace GtkSource.Internal {
	public class CompletionWordsClass {
	}

	public abstract class CompletionWordsClassHandle : SafeHandle {
		public sealed override bool IsInvalid { get => handle == IntPtr.Zero; }

		protected CompletionWordsClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) { }

		public GObject.Internal.ObjectClassData GetParentClass ()
		{
			// Checking IsClosed as well avoids reading through a pointer whose memory an owned
			// handle has already freed.
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}
			// Copies the whole structure into a managed value and returns only its ParentClass
			// field, so later writes to native memory do not show in the result.
			return Marshal.PtrToStructure<CompletionWordsClassData> (handle).ParentClass;
		}

		public bool Equals (CompletionWordsClassHandle? other)
		{
			if (other is null) {
				return false;
			}
			if (ReferenceEquals (this, other)) {
				return true;
			}
			// Distinct handle objects are equal when they wrap the same native address, whatever
			// their ownership.
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			// Returns true only for the same object, or for another CompletionWordsClassHandle at
			// the same address; null and other types give false.
			if (!ReferenceEquals (this, obj) && !(obj is CompletionWordsClassHandle other && Equals (other)))
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode ()
		{
			return handle.GetHashCode ();
		}
	}

	public class CompletionWordsClassUnownedHandle : CompletionWordsClassHandle {
		static CompletionWordsClassUnownedHandle? nullHandle;

		public new static CompletionWordsClassUnownedHandle NullHandle {
			// Built lazily on first access and reused afterwards; it wraps a zero pointer, so
			// IsInvalid is true.
			get => nullHandle ?? (nullHandle = new CompletionWordsClassUnownedHandle ());
		}

		internal CompletionWordsClassUnownedHandle () : base (false) { }

		public CompletionWordsClassUnownedHandle (nint ptr) : base (false)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Duplicates Marshal.SizeOf bytes into fresh GLib memory that the returned owned handle
		/// frees, leaving the source untouched.
		/// </summary>
		public CompletionWordsClassOwnedHandle Copy ()
		{
			var size = Marshal.SizeOf<CompletionWordsClassData>();
			return new CompletionWordsClassOwnedHandle (GLib.Functions.Memdup2(handle, (nuint) size));
		}

		protected override bool ReleaseHandle ()
		{
			// SafeHandle does not call ReleaseHandle when ownsHandle is false, and this class
			// always passes false, so normal disposal never reaches this throw.
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class CompletionWordsClassOwnedHandle : CompletionWordsClassHandle {
		internal CompletionWordsClassOwnedHandle() : base (true) { }

		public CompletionWordsClassOwnedHandle(nint ptr) : base(true) {
			SetHandle (ptr);
		}

		public static CompletionWordsClassOwnedHandle Create ()
		{
			// Fills the new block from a default-constructed structure, so every field starts at
			// its default value rather than at leftover bytes.
			var ptr = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<CompletionWordsClassData>());
			Marshal.StructureToPtr (new CompletionWordsClassData() { }, ptr, false);
			return new CompletionWordsClassOwnedHandle (ptr);
		}

		/// <summary>Copy the contents to a pointer.</summary>
		/// <param name="ptr">A pointer to the memory to copy to.</param>
		/// <remarks>This is intended for applications that allocate a block of
		/// native memory (as opposed to using an structure allocated by
		/// the C library).</remarks>
		public void CopyTo (nint ptr)
		{
			// Works through a managed copy; the target must already hold Marshal.SizeOf bytes, and
			// passing false means nothing already there is freed first.
			Marshal.StructureToPtr (Marshal.PtrToStructure<CompletionWordsClassData>(handle), ptr, false);
		}

		/// <summary>Copy the contents to a pointer.</summary>
		/// <remarks>Copies the structure into memory that is managed by the C library.  Use <see cref="GLib.Functions.Free" /> to free this memory when done</remarks>
		/// <returns>Handle that can be used to access the copy</returns>
		public CompletionWordsClassUnownedHandle UnownedCopy ()
		{
			var size = Marshal.SizeOf<CompletionWordsClassData>();
			return new CompletionWordsClassUnownedHandle (GLib.Functions.Memdup2(handle, (nuint) size));
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

	public abstract class CompletionWordsClassArrayHandle : SafeHandle {
		public sealed override bool IsInvalid { get => handle == IntPtr.Zero; }

		protected CompletionWordsClassArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) { }
	}

	public class CompletionWordsClassArrayUnownedHandle : CompletionWordsClassArrayHandle {
		static CompletionWordsClassArrayUnownedHandle? nullHandle;
		int length;

		public new static CompletionWordsClassArrayUnownedHandle NullHandle {
			get => nullHandle ?? (nullHandle = new CompletionWordsClassArrayUnownedHandle ());
		}

		internal CompletionWordsClassArrayUnownedHandle () : base (false) { }

		public CompletionWordsClassArrayUnownedHandle (nint ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}

		public GtkSource.CompletionWordsClass[] ToArray (int length)
		{
			return ToNullableArray (length) ?? throw new InvalidOperationException ("Handle is invalid");
		}

		public GtkSource.CompletionWordsClass[]? ToNullableArray (int length)
		{
			// A zero pointer gives null rather than an empty array, so callers can tell "no data"
			// apart from "zero elements".
			if (IsInvalid) {
				return null;
			}

			GtkSource.CompletionWordsClass[] result = new GtkSource.CompletionWordsClass[length];

			nint currentHandle = handle;

			// Each element is duplicated into its own owned handle, so the result outlives the
			// native array; with length 3, reads start at offsets 0, size and 2 × size.
			for (int i = 0; i < length; i++) {
				var ownedHandle = new CompletionWordsClassUnownedHandle(currentHandle).Copy ();
				result [i] = new GtkSource.CompletionWordsClass (ownedHandle);
				currentHandle += Marshal.SizeOf<CompletionWordsClassData>();
			}

			return result;
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class CompletionWordsClassArrayOwnedHandle : CompletionWordsClassArrayHandle {
		CompletionWordsClassArrayOwnedHandle (nint ptr) : base (true) { SetHandle (ptr); }

		public unsafe static CompletionWordsClassArrayOwnedHandle Create (GtkSource.CompletionWordsClass[] data)
		{
			var size = Marshal.SizeOf<CompletionWordsClassData>();
			// Reserves data.Length × size bytes in one block and then copies each wrapper's native
			// bytes into it raw.
			var mem = (CompletionWordsClassData*) GLib.Functions.MallocN ((nuint) data.Length, (nuint) size);
			var current = mem;
			for (int i = 0; i < data.Length; i++) {
				var src = (CompletionWordsClassData*) data [i].Handle.DangerousGetHandle ();
				System.Buffer.MemoryCopy (src, current, size, size);
				// Incrementing a typed pointer advances by one whole structure, so the block is
				// densely packed in the same order as data.
				current++;
			}
			return new CompletionWordsClassArrayOwnedHandle ((IntPtr) mem);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

}
