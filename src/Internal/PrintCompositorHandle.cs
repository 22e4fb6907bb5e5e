/*
 * Typed handle for print compositor objects, relying entirely on ObjectHandle.
 */
namespace GtkSource.Internal {
	using System;

	public class PrintCompositorHandle : GObject.Internal.ObjectHandle {
		public PrintCompositorHandle (IntPtr handle) : base (handle) {}
	}
}
