namespace GtkSource.Internal {
	using System;

	/// <summary>
	/// Typed object handle for HoverContext instances. Reference handling is inherited unchanged.
	/// </summary>
	public class HoverContextHandle : GObject.Internal.ObjectHandle {
		public HoverContextHandle (IntPtr handle) : base (handle) {}
	}
}
