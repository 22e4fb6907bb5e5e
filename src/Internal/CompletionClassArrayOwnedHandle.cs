/*
 * Lays copies of each managed completion class's native struct end to end in one GLib-allocated
 * block, and frees that block with GLib on release.
 */
namespace GtkSource.Internal {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.InteropServices;

	public class CompletionClassArrayOwnedHandle : CompletionClassArrayHandle {
		
		private CompletionClassArrayOwnedHandle (IntPtr ptr) : base (true) => SetHandle (ptr);
		
		public static CompletionClassArrayOwnedHandle Create (GtkSource.CompletionClass[] data) {
			var size = Marshal.SizeOf<CompletionClassData> ();
			unsafe {
				// For two elements of size s, MallocN reserves 2 * s bytes, and the loop writes at
				// offsets 0 and s.
				var mem = GLib.Functions.MallocN((nuint) data.Length, (nuint) size);
				var p = (CompletionClassData *) mem;
				for (int i = 0; i < data.Length; i++) {
					var d = (CompletionClassData *) data[i].Handle.DangerousGetHandle ();
					System.Buffer.MemoryCopy (d, p, size, size);
					p++;
				}
				return new CompletionClassArrayOwnedHandle (mem);
			}
		}
		
		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
