/*
 * Moves the native class structure of the source-file type between native memory and managed code.
 * Unowned handles view memory and duplicate it on request, owned handles allocate and free it with
 * GLib, and array handles do the same for structures laid end to end. All handle kinds compare by
 * native address.
 */
#nullable enable

using System;
using System.Runtime.InteropServices;
using static GObject.Internal.ObjectClass;

namespace GtkSource.Internal {
	public class FileClass {
	}

	public abstract class FileClassHandle : SafeHandle {
		public sealed override bool IsInvalid { get => handle == IntPtr.Zero; }

		protected FileClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) { }

		public GObject.Internal.ObjectClassData GetParentClass ()
		{
			// Rejects closed handles too, since an owned handle's memory is freed once it closes.
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}
			// Reads the entire structure and returns just its ParentClass copy.
			return Marshal.PtrToStructure<FileClassData> (handle).ParentClass;
		}

		public bool Equals (FileClassHandle? other)
		{
			if (other is null) {
				return false;
			}
			if (ReferenceEquals (this, other)) {
				return true;
			}
			// Equal when both wrap the same address, regardless of which one owns it.
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			// True only for the same object, or for another FileClassHandle at the same address.
			if (!ReferenceEquals (this, obj) && !(obj is FileClassHandle other && Equals (other)))
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode ()
		{
			// Hashes the address so that it agrees with Equals.
			return handle.GetHashCode ();
		}
	}

	public class FileClassUnownedHandle : FileClassHandle {
		static FileClassUnownedHandle? nullHandle;

		public new static FileClassUnownedHandle NullHandle {
			// Lazily created zero-pointer instance that is reused on every access.
			get => nullHandle ?? (nullHandle = new FileClassUnownedHandle ());
		}

		internal FileClassUnownedHandle () : base (false) { }

		public FileClassUnownedHandle (nint ptr) : base (false)
		{
			SetHandle (ptr);
		}

		public FileClassOwnedHandle Copy ()
		{
			var size = Marshal.SizeOf<FileClassData>();
			// Memdup2 copies exactly one structure, and the new owned handle frees that copy
			// through GLib.
			return new FileClassOwnedHandle (GLib.Functions.Memdup2(handle, (nuint) size));
		}

		protected override bool ReleaseHandle ()
		{
			// Unowned handles pass ownsHandle false, so SafeHandle skips this method during
			// disposal.
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class FileClassOwnedHandle : FileClassHandle {
		internal FileClassOwnedHandle() : base (true) { }

		public FileClassOwnedHandle(nint ptr) : base(true) {
			SetHandle (ptr);
		}

		public static FileClassOwnedHandle Create ()
		{
			var ptr = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<FileClassData>());
			// Starts the allocation from a default structure, so no field holds uninitialised
			// bytes.
			Marshal.StructureToPtr (new FileClassData() { }, ptr, false);
			return new FileClassOwnedHandle (ptr);
		}

		/// <summary>Copy the contents to a pointer.</summary>
		/// <param name="ptr">A pointer to the memory to copy to.</param>
		/// <remarks>This is intended for applications that allocate a block of
		/// native memory (as opposed to using an structure allocated by
		/// the C library).</remarks>
		public void CopyTo (nint ptr)
		{
			// The destination must already have room for one structure; nothing at that address is
			// freed beforehand.
			Marshal.StructureToPtr (Marshal.PtrToStructure<FileClassData>(handle), ptr, false);
		}

		/// <summary>Copy the contents to a pointer.</summary>
		/// <remarks>Copies the structure into memory that is managed by the C library.  Use <see cref="GLib.Functions.Free" /> to free this memory when done</remarks>
		/// <returns>Handle that can be used to access the copy</returns>
		public FileClassUnownedHandle UnownedCopy ()
		{
			var size = Marshal.SizeOf<FileClassData>();
			return new FileClassUnownedHandle (GLib.Functions.Memdup2(handle, (nuint) size));
		}

		protected override bool ReleaseHandle ()
		{
			// Matches Malloc and Memdup2, the two ways this handle's memory is obtained.
			GLib.Functions.Free(handle);
			return true;
		}
	}

	public abstract class FileClassArrayHandle : SafeHandle {
		public sealed override bool IsInvalid { get => handle == IntPtr.Zero; }

		protected FileClassArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) { }
	}

	public class FileClassArrayUnownedHandle : FileClassArrayHandle {
		static FileClassArrayUnownedHandle? nullHandle;
		int length;

		public new static FileClassArrayUnownedHandle NullHandle {
			get => nullHandle ?? (nullHandle = new FileClassArrayUnownedHandle ());
		}

		internal FileClassArrayUnownedHandle () : base (false) { }

		public FileClassArrayUnownedHandle (nint ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}

		public GtkSource.FileClass[] ToArray (int length)
		{
			return ToNullableArray (length) ?? throw new InvalidOperationException ("Handle is invalid");
		}

		public GtkSource.FileClass[]? ToNullableArray (int length)
		{
			// A zero pointer yields null, and ToArray turns that null into an exception.
			if (IsInvalid) {
				return null;
			}

			// Element i is read at handle + i * Marshal.SizeOf.
			GtkSource.FileClass[] result = new GtkSource.FileClass[length];

			nint currentHandle = handle;

			for (int i = 0; i < length; i++) {
				// Copying each element into its own owned handle lets the array survive after the
				// native block goes away.
				var ownedHandle = new FileClassUnownedHandle(currentHandle).Copy ();
				result [i] = new GtkSource.FileClass (ownedHandle);
				currentHandle += Marshal.SizeOf<FileClassData>();
			}

			return result;
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class FileClassArrayOwnedHandle : FileClassArrayHandle {
		FileClassArrayOwnedHandle (nint ptr) : base (true) { SetHandle (ptr); }

		public unsafe static FileClassArrayOwnedHandle Create (GtkSource.FileClass[] data)
		{
			var size = Marshal.SizeOf<FileClassData>();
			// One GLib block holds data.Length structures; for example, 4 elements of 16 bytes
			// take 64 bytes.
			var mem = (FileClassData*) GLib.Functions.MallocN ((nuint) data.Length, (nuint) size);
			var current = mem;
			for (int i = 0; i < data.Length; i++) {
				var src = (FileClassData*) data [i].Handle.DangerousGetHandle ();
				// Copies raw bytes from each wrapper's own native memory, leaving that memory to
				// the wrapper.
				System.Buffer.MemoryCopy (src, current, size, size);
				current++;
			}
			return new FileClassArrayOwnedHandle ((IntPtr) mem);
		}

		protected override bool ReleaseHandle ()
		{
			// Frees the packed block as a whole; each source wrapper still holds its own memory.
			GLib.Functions.Free(handle);
			return true;
		}
	}

}
