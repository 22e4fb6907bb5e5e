/*
 * Copies the native struct of each managed completion cell class into one contiguous GLib block,
 * in array order, and frees the block with GLib on release.
 */
namespace GtkSource.Internal {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.InteropServices;

	public class CompletionCellClassArrayOwnedHandle : CompletionCellClassArrayHandle {
		
		private CompletionCellClassArrayOwnedHandle (IntPtr ptr) : base (true) => SetHandle (ptr);
		
		public static CompletionCellClassArrayOwnedHandle Create (GtkSource.CompletionCellClass[] data) {
			var size = Marshal.SizeOf<CompletionCellClassData> ();
			unsafe {
				var mem = GLib.Functions.MallocN((nuint) data.Length, (nuint) size);
				var p = (CompletionCellClassData *) mem;
				for (int i = 0; i < data.Length; i++) {
					// A null entry in data throws here; MemoryCopy copies raw bytes of size s into
					// slot i at offset i * s.
					var d = (CompletionCellClassData *) data[i].Handle.DangerousGetHandle ();
					System.Buffer.MemoryCopy (d, p, size, size);
					p++;
				}
				return new CompletionCellClassArrayOwnedHandle (mem);
			}
		}
		
		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
