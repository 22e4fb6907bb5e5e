using System;

namespace GtkSource {
	/// <summary>
	/// Managed wrapper for a GtkSourceMark. The buffer owns its marks, so wrappers only take a
	/// toggle reference.
	/// </summary>
	[GObject.HandleAttribute<GtkSource.Internal.MarkHandle>]
	public class Mark : Gtk.TextMark, GObject.GTypeProvider, GObject.InstanceFactory
	{
		protected internal Mark(GtkSource.Internal.MarkHandle handle) : base(handle)
		{
		}
		public static GObject.Type GetGType() => GtkSource.Internal.Mark.GetGType();
		static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownedRef)
		{
			var ret = new Mark(new GtkSource.Internal.MarkHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(ret);
			return ret;
		}
	}
}
