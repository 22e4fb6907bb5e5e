/*
 * Manages native memory that holds RegionIterData structs through SafeHandle subclasses: owned
 * ones allocate with GLib Malloc or Memdup2 and free with GLib Free, while unowned ones never
 * free. Copy moves a struct from unowned into owned memory, and the array handles convert whole
 * contiguous blocks to and from GtkSource.RegionIter arrays element by element.
 */
namespace GtkSource.Internal {
	using System;
	using System.Runtime.InteropServices;

	public abstract class RegionIterHandle : SafeHandle 
	{
		public override sealed bool IsInvalid => this.handle == IntPtr.Zero;

		protected RegionIterHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

		/// <summary>
		/// Compares raw addresses, so an owned handle and an unowned handle over the same struct
		/// are equal, and null is never equal; GetHashCode hashes the same address, which keeps the
		/// two consistent.
		/// </summary>
		public bool Equals (RegionIterHandle other)
		{
			if (other == null)
				return false;
			if (ReferenceEquals (this, other))
				return true;

			return this.handle.Equals(other.handle);
		}

				public override bool Equals (object obj)
		{
			if (ReferenceEquals (this, obj))
				return true;
			return Equals (obj as RegionIterHandle);
		}

		public override int GetHashCode ()
		{
			return this.handle.GetHashCode ();
		}
		
	}

		public class RegionIterUnownedHandle : RegionIterHandle
		{
		static RegionIterUnownedHandle nullHandle = null;
		public static RegionIterUnownedHandle NullHandle {
			get {
				return nullHandle ?? (nullHandle = new RegionIterUnownedHandle());
			}
		}

		internal RegionIterUnownedHandle() : base(false) { }
		
		public RegionIterUnownedHandle (IntPtr ptr) : base(false)
		{
			SetHandle (ptr);
		}
		/// <summary>
		/// Duplicates the struct's bytes into a new GLib block and returns it as owned, so the new
		/// handle frees the copy while this pointer stays with its owner.
		/// </summary>
		public RegionIterOwnedHandle Copy()
		{
			var size = Marshal.SizeOf<RegionIterData> ();
			var copyPtr = GLib.Functions.Memdup2 (handle, (System.UIntPtr)size);
		
			return new RegionIterOwnedHandle(copyPtr);
		}

		/// <summary>
		/// ownsHandle is false, so SafeHandle does not call this method; the throw only marks the
		/// path.
		/// </summary>
		protected override bool ReleaseHandle()
		{
			throw new Exception("UnownedHandle must not be freed");
		}
	}

		public class RegionIterOwnedHandle : RegionIterHandle
		{
		internal RegionIterOwnedHandle() : base (true) { }
		
		public RegionIterOwnedHandle(IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Allocates one struct with GLib Malloc and writes a default RegionIterData into it, so
		/// native code never reads uninitialized bytes; false skips freeing old contents, since
		/// there are none.
		/// </summary>
		public static RegionIterOwnedHandle Create () 
		{
			var size = Marshal.SizeOf<RegionIterData> ();
			var ptr = GLib.Functions.Malloc ((System.UIntPtr)size);
			var data = new RegionIterData {
			};

			Marshal.StructureToPtr (data, ptr, false);

			return new RegionIterOwnedHandle(ptr);
		}

		public void CopyTo (IntPtr ptr)
		{
			var data = Marshal.PtrToStructure<RegionIterData>(handle);
			Marshal.StructureToPtr (data, ptr, false);
		}
		public RegionIterUnownedHandle UnownedCopy()
		{
			var size = Marshal.SizeOf<RegionIterData> ();
			var copyPtr = GLib.Functions.Memdup2 (handle, (System.UIntPtr)size);
		
			return new RegionIterUnownedHandle(copyPtr);
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}

		public abstract class RegionIterArrayHandle : SafeHandle
		{
		public override sealed bool IsInvalid => this.handle == IntPtr.Zero;

		protected RegionIterArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
	}
	public class RegionIterArrayUnownedHandle : RegionIterArrayHandle
	{
		static RegionIterArrayUnownedHandle nullHandle = null;
		public static RegionIterArrayUnownedHandle NullHandle {
			get {
				return nullHandle ?? (nullHandle = new RegionIterArrayUnownedHandle());
			}
		}

		internal RegionIterArrayUnownedHandle() : base(false) { }

		int length;
		public RegionIterArrayUnownedHandle (IntPtr ptr, int length) : base(false)
		{
			this.length = length;
			SetHandle (ptr);
		}

		public global::GtkSource.RegionIter[] ToArray (int length) => ToNullableArray (length) ?? throw new InvalidOperationException ("Handle is invalid");
		/// <summary>
		/// Uses the length argument, not the stored field, and steps by the struct size: with
		/// length 3 it copies the structs at handle, handle+size and handle+2×size into owned
		/// memory, so the RegionIter objects outlive this block. An invalid handle gives null, and
		/// length 0 gives an empty array.
		/// </summary>
		public global::GtkSource.RegionIter[] ToNullableArray (int length)
		{
			if (IsInvalid) return null;

			var result = new GtkSource.RegionIter[length];

			var ptr = handle;
			for (var i = 0; i < length; i++)
			{
				var val = new RegionIterUnownedHandle(ptr).Copy();
				result[i] = new GtkSource.RegionIter(val);
				ptr += Marshal.SizeOf<RegionIterData>();
			}
			return result;
		}

		protected override bool ReleaseHandle()
		{
			throw new Exception("UnownedHandle must not be freed");
		}
	}
	public class RegionIterArrayOwnedHandle : RegionIterArrayHandle
	{
		RegionIterArrayOwnedHandle(IntPtr ptr) : base(true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Allocates data.Length structs in one GLib block and copies each element's bytes out of
		/// its own handle; dest++ moves forward by one RegionIterData. The source elements keep
		/// their own memory.
		/// </summary>
		public unsafe static RegionIterArrayOwnedHandle Create(GtkSource.RegionIter [] data)
		{
			var size = Marshal.SizeOf<RegionIterData>();
			var raw = (RegionIterData*)GLib.Functions.MallocN((System.UIntPtr)data.Length, (System.UIntPtr)size).ToPointer();
			var dest = raw;
			for (var i = 0; i < data.Length; i++) {
				var src = (RegionIterData*)data[i].Handle.DangerousGetHandle().ToPointer();
				System.Buffer.MemoryCopy(src, dest, size, size);
				dest++;
			}

			return new RegionIterArrayOwnedHandle((System.IntPtr)raw);
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
