namespace GtkSource.Internal {
	using System;

	/// <summary>
	/// Typed handle for pixbuf gutter renderers; lifetime handling comes from its base.
	/// </summary>
	public class GutterRendererPixbufHandle : GutterRendererHandle {
		public GutterRendererPixbufHandle (IntPtr handle) : base (handle) {}
	}
}
