namespace GtkSource.Internal {
	using System;

	/// <summary>
	/// Typed object handle for Hover instances. Reference handling is inherited unchanged.
	/// </summary>
	public class HoverHandle : GObject.Internal.ObjectHandle {
		public HoverHandle (IntPtr handle) : base (handle) {}
	}
}
