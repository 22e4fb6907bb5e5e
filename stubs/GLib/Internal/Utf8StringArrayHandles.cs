// Stand-in for the managed GObject runtime: handles for NULL-terminated arrays of UTF-8 strings.
// Owned arrays are freed with g_strfreev, container arrays with g_free, unowned ones not at all.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GLib.Internal
{
	public abstract class Utf8StringArrayNullTerminatedHandle : SafeHandle
	{
		protected Utf8StringArrayNullTerminatedHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
		public override bool IsInvalid => handle == IntPtr.Zero;

		public string[] ConvertToStringArray()
		{
			if (handle == IntPtr.Zero)
				return null!;
			var result = new List<string>();
			for (var i = 0; ; i++)
			{
				var item = Marshal.ReadIntPtr(handle, i * IntPtr.Size);
				if (item == IntPtr.Zero)
					return result.ToArray();
				result.Add(Marshal.PtrToStringUTF8(item)!);
			}
		}
	}

	public class Utf8StringArrayNullTerminatedOwnedHandle : Utf8StringArrayNullTerminatedHandle
	{
		[DllImport(Libs.GLib, EntryPoint = "g_strfreev")]
		static extern void StrFreeV(IntPtr array);

		public Utf8StringArrayNullTerminatedOwnedHandle() : base(true) { }

		public static Utf8StringArrayNullTerminatedOwnedHandle Create(string[] values)
		{
			var array = Functions.MallocN((nuint) values.Length + 1, (nuint) IntPtr.Size);
			for (var i = 0; i < values.Length; i++)
				Marshal.WriteIntPtr(array, i * IntPtr.Size, Utf8.Copy(values[i]));
			Marshal.WriteIntPtr(array, values.Length * IntPtr.Size, IntPtr.Zero);
			var result = new Utf8StringArrayNullTerminatedOwnedHandle();
			result.SetHandle(array);
			return result;
		}

		protected override bool ReleaseHandle()
		{
			StrFreeV(handle);
			return true;
		}
	}

	public class Utf8StringArrayNullTerminatedContainerHandle : Utf8StringArrayNullTerminatedHandle
	{
		public Utf8StringArrayNullTerminatedContainerHandle() : base(true) { }
		protected override bool ReleaseHandle()
		{
			Functions.Free(handle);
			return true;
		}
	}

	public class Utf8StringArrayNullTerminatedUnownedHandle : Utf8StringArrayNullTerminatedHandle
	{
		public Utf8StringArrayNullTerminatedUnownedHandle() : base(false) { }
		protected override bool ReleaseHandle() => true;
	}
}
