using System;

namespace GtkSource {
	/// <summary>
	/// Managed wrapper for a GtkSourceStyleScheme. Schemes come from the scheme manager; raw
	/// accessors are in GtkSource.Internal.StyleScheme.
	/// </summary>
	public class StyleScheme : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory
	{
		protected internal StyleScheme(GObject.Internal.ObjectHandle handle) : base(handle)
		{
		}
		public static StyleScheme NewFromPointer(IntPtr ptr, bool ownsHandle) => GObject.Internal.InstanceWrapper.WrapHandle<StyleScheme>(ptr, ownsHandle);
		public static GObject.Type GetGType() => GtkSource.Internal.StyleScheme.GetGType();
		static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownedRef)
		{
			var ret = new StyleScheme(new GObject.Internal.ObjectHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(ret);
			return ret;
		}
	}
}
