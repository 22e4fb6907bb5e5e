/*
 * Builds one GLib-allocated block holding copies of each BufferClass struct laid end to end, and
 * frees that block with GLib on release.
 */
namespace GtkSource.Internal {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.InteropServices;

	public class BufferClassArrayOwnedHandle : BufferClassArrayHandle {
		
		private BufferClassArrayOwnedHandle (IntPtr ptr) : base (true) => SetHandle (ptr);
		
		public static BufferClassArrayOwnedHandle Create (GtkSource.BufferClass[] data) {
			var size = Marshal.SizeOf<BufferClassData> ();
			unsafe {
				// For three elements of marshalled size s, MallocN reserves 3 * s bytes, and p
				// advances by s after each copy.
				var mem = GLib.Functions.MallocN((nuint) data.Length, (nuint) size);
				var p = (BufferClassData *) mem;
				for (int i = 0; i < data.Length; i++) {
					var d = (BufferClassData *) data[i].Handle.DangerousGetHandle ();
					System.Buffer.MemoryCopy (d, p, size, size);
					p++;
				}
				return new BufferClassArrayOwnedHandle (mem);
			}
		}
		
		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
