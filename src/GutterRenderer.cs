using System;

namespace GtkSource {
	/// <summary>
	/// Managed wrapper for GtkSourceGutterRenderer, the abstract widget that draws one column of a
	/// gutter. Instances are made through its subclasses.
	/// </summary>
	[GObject.HandleAttribute<Internal.GutterRendererHandle>]
	public class GutterRenderer : Gtk.Widget, Gtk.Accessible, Gtk.Buildable, Gtk.ConstraintTarget, GObject.GTypeProvider
	{
		protected internal GutterRenderer(Internal.GutterRendererHandle handle) : base(handle)
		{
		}

		[Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
		protected GutterRenderer(GObject.CreationData data) : base(data) { }

		public new static GObject.Type GetGType() => Internal.GutterRenderer.GetGType();
	}
}
