using System;

namespace GtkSource {
	/// <summary>
	/// Managed wrapper for a GtkSourceStyle. Styles come from a style scheme; raw accessors are in
	/// GtkSource.Internal.Style.
	/// </summary>
	[GObject.HandleAttribute<GtkSource.Internal.StyleHandle>]
	public class Style : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory
	{
		protected internal Style(GtkSource.Internal.StyleHandle handle) : base(handle)
		{
		}
		public static Style NewFromPointer(IntPtr ptr, bool ownsHandle) => GObject.Internal.InstanceWrapper.WrapHandle<Style>(ptr, ownsHandle);
		public static GObject.Type GetGType() => GtkSource.Internal.Style.GetGType();
		static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownedRef)
		{
			var ret = new Style(new GtkSource.Internal.StyleHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(ret);
			return ret;
		}
	}
}
