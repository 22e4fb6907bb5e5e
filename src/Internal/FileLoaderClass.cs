#nullable enable

using System;
using System.Runtime.InteropServices;
using static GObject.Internal.ObjectClass;

namespace GtkSource.Internal {
	public class FileLoaderClass {
	}

	/// <summary>
	/// Base for handles to a FileLoaderClassData block; equality and hashing use only the address.
	/// </summary>
	public abstract class FileLoaderClassHandle : SafeHandle {
		public sealed override bool IsInvalid { get => handle == IntPtr.Zero; }

		protected FileLoaderClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) { }

		public GObject.Internal.ObjectClassData GetParentClass ()
		{
			// Checked first because reading from a closed or zero handle would dereference invalid
			// memory.
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}
			// Marshals the whole struct only to return its parent-class part.
			return Marshal.PtrToStructure<FileLoaderClassData> (handle).ParentClass;
		}

		public bool Equals (FileLoaderClassHandle? other)
		{
			if (other is null) {
				return false;
			}
			if (ReferenceEquals (this, other)) {
				return true;
			}
			// Owned and unowned handles at the same address compare equal.
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			// True for the same instance or for any handle of this base type holding the same
			// address.
			if (!ReferenceEquals (this, obj) && !(obj is FileLoaderClassHandle other && Equals (other)))
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode ()
		{
			// Hashes the address only, consistent with Equals.
			return handle.GetHashCode ();
		}
	}

	public class FileLoaderClassUnownedHandle : FileLoaderClassHandle {
		static FileLoaderClassUnownedHandle? nullHandle;

		public new static FileLoaderClassUnownedHandle NullHandle {
			// Shared zero-address handle, created on first access.
			get => nullHandle ?? (nullHandle = new FileLoaderClassUnownedHandle ());
		}

		internal FileLoaderClassUnownedHandle () : base (false) { }

		public FileLoaderClassUnownedHandle (nint ptr) : base (false)
		{
			SetHandle (ptr);
		}

		public FileLoaderClassOwnedHandle Copy ()
		{
			var size = Marshal.SizeOf<FileLoaderClassData>();
			// Memdup2 gives the result its own GLib block, independent of this handle.
			return new FileLoaderClassOwnedHandle (GLib.Functions.Memdup2(handle, (nuint) size));
		}

		protected override bool ReleaseHandle ()
		{
			// ownsHandle is false, so SafeHandle never calls this.
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class FileLoaderClassOwnedHandle : FileLoaderClassHandle {
		internal FileLoaderClassOwnedHandle() : base (true) { }

		public FileLoaderClassOwnedHandle(nint ptr) : base(true) {
			SetHandle (ptr);
		}

		public static FileLoaderClassOwnedHandle Create ()
		{
			// GLib malloc pairs with the GLib free in ReleaseHandle.
			var ptr = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<FileLoaderClassData>());
			Marshal.StructureToPtr (new FileLoaderClassData() { }, ptr, false);
			return new FileLoaderClassOwnedHandle (ptr);
		}

		/// <summary>Copy the contents to a pointer.</summary>
		/// <param name="ptr">A pointer to the memory to copy to.</param>
		/// <remarks>This is intended for applications that allocate a block of
		/// native memory (as opposed to using an structure allocated by
		/// the C library).</remarks>
		public void CopyTo (nint ptr)
		{
			// The target block must hold at least Marshal.SizeOf of the struct.
			Marshal.StructureToPtr (Marshal.PtrToStructure<FileLoaderClassData>(handle), ptr, false);
		}

		/// <summary>Copy the contents to a pointer.</summary>
		/// <remarks>Copies the structure into memory that is managed by the C library.  Use <see cref="GLib.Functions.Free" /> to free this memory when done</remarks>
		/// <returns>Handle that can be used to access the copy</returns>
		public FileLoaderClassUnownedHandle UnownedCopy ()
		{
			var size = Marshal.SizeOf<FileLoaderClassData>();
			// A byte-for-byte duplicate in a new GLib block.
			return new FileLoaderClassUnownedHandle (GLib.Functions.Memdup2(handle, (nuint) size));
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

	/// <summary>
	/// Array handles count as invalid when their address is zero.
	/// </summary>
	public abstract class FileLoaderClassArrayHandle : SafeHandle {
		public sealed override bool IsInvalid { get => handle == IntPtr.Zero; }

		protected FileLoaderClassArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) { }
	}
}
