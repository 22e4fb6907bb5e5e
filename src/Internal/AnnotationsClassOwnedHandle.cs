using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	/// <summary>
	/// Owns a GLib block holding one AnnotationsClassData and frees it with g_free.
	/// </summary>
	public class AnnotationsClassOwnedHandle : AnnotationsClassHandle
	{
		public AnnotationsClassOwnedHandle (IntPtr ptr) : base (true) => SetHandle (ptr);

		public static AnnotationsClassOwnedHandle Create ()
		{
			var ptr = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<AnnotationsClassData> ());
			Marshal.StructureToPtr (new AnnotationsClassData (), ptr, false);
			return new AnnotationsClassOwnedHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
