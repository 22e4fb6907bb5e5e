/*
 * Packs an array of managed annotations-class wrappers into one GLib-allocated block by copying
 * each element's native struct bytes in order, and frees that block with GLib on release.
 */
namespace GtkSource.Internal {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.InteropServices;

	public class AnnotationsClassArrayOwnedHandle : AnnotationsClassArrayHandle {
		
		private AnnotationsClassArrayOwnedHandle (IntPtr ptr) : base (true) => SetHandle (ptr);
		
		public static AnnotationsClassArrayOwnedHandle Create (GtkSource.AnnotationsClass[] data) {
			var size = Marshal.SizeOf<AnnotationsClassData> ();
			unsafe {
				var mem = GLib.Functions.MallocN((nuint) data.Length, (nuint) size);
				var p = (AnnotationsClassData *) mem;
				for (int i = 0; i < data.Length; i++) {
					// Each element's struct is read through its wrapper's handle, so every entry
					// in data must be non-null and hold a valid handle.
					var d = (AnnotationsClassData *) data[i].Handle.DangerousGetHandle ();
					System.Buffer.MemoryCopy (d, p, size, size);
					p++;
				}
				return new AnnotationsClassArrayOwnedHandle (mem);
			}
		}
		
		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
