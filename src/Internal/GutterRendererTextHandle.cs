namespace GtkSource.Internal {
	using System;

	/// <summary>
	/// Typed handle for text gutter renderers; lifetime handling comes from its base.
	/// </summary>
	public class GutterRendererTextHandle : GutterRendererHandle {
		public GutterRendererTextHandle (IntPtr handle) : base (handle) {}
	}
}
