using System;

namespace GtkSource.Internal {
	/// <summary>
	/// Owns a GLib block holding one AnnotationsClassData and frees it with g_free.
	/// </summary>
	public class AnnotationsClassOwnedHandle : AnnotationsClassHandle
	{
		public AnnotationsClassOwnedHandle (IntPtr ptr) : base (true) => SetHandle (ptr);

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
