/*
 * Typed handle for MarkAttributes objects; all behaviour comes from ObjectHandle.
 */
namespace GtkSource.Internal {
	using System;

	public class MarkAttributesHandle : GObject.Internal.ObjectHandle {
		public MarkAttributesHandle (IntPtr handle) : base (handle) {}
	}
}
