// Stand-in for the managed GObject runtime: handles for UTF-8 C strings. Owned handles hold a
// g_malloc'd copy freed with g_free; unowned handles borrow the native string.
using System;
using System.Runtime.InteropServices;

namespace GLib.Internal
{
	static class Utf8
	{
		public static IntPtr Copy(string? value)
		{
			if (value is null)
				return IntPtr.Zero;
			var bytes = System.Text.Encoding.UTF8.GetBytes(value);
			var mem = Functions.Malloc((nuint) bytes.Length + 1);
			Marshal.Copy(bytes, 0, mem, bytes.Length);
			Marshal.WriteByte(mem, bytes.Length, 0);
			return mem;
		}
	}

	public abstract class NonNullableUtf8StringHandle : SafeHandle
	{
		protected NonNullableUtf8StringHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
		public override bool IsInvalid => handle == IntPtr.Zero;
		public string ConvertToString() => Marshal.PtrToStringUTF8(handle)!;
	}

	public class NonNullableUtf8StringOwnedHandle : NonNullableUtf8StringHandle
	{
		public NonNullableUtf8StringOwnedHandle() : base(true) { }
		public NonNullableUtf8StringOwnedHandle(IntPtr ptr) : base(true) => SetHandle(ptr);
		public static NonNullableUtf8StringOwnedHandle Create(string? value) => new(Utf8.Copy(value));
		protected override bool ReleaseHandle()
		{
			Functions.Free(handle);
			return true;
		}
	}

	public class NonNullableUtf8StringUnownedHandle : NonNullableUtf8StringHandle
	{
		public NonNullableUtf8StringUnownedHandle() : base(false) { }
		protected override bool ReleaseHandle() => true;
	}

	public abstract class NullableUtf8StringHandle : SafeHandle
	{
		protected NullableUtf8StringHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
		public override bool IsInvalid => handle == IntPtr.Zero;
		public string? ConvertToString() => Marshal.PtrToStringUTF8(handle);
	}

	public class NullableUtf8StringOwnedHandle : NullableUtf8StringHandle
	{
		public NullableUtf8StringOwnedHandle() : base(true) { }
		public NullableUtf8StringOwnedHandle(IntPtr ptr) : base(true) => SetHandle(ptr);
		public static NullableUtf8StringOwnedHandle Create(string? value) => new(Utf8.Copy(value));
		protected override bool ReleaseHandle()
		{
			Functions.Free(handle);
			return true;
		}
	}

	public class NullableUtf8StringUnownedHandle : NullableUtf8StringHandle
	{
		public NullableUtf8StringUnownedHandle() : base(false) { }
		protected override bool ReleaseHandle() => true;
	}
}
