namespace GtkSource
{
	/// <summary>
	/// Managed wrapper for the GtkSourceView widget, a text view for source code.
	/// </summary>
	[GObject.HandleAttribute<Internal.ViewHandle>]
	public class View : Gtk.TextView, GObject.GTypeProvider, GObject.InstanceFactory
	{
		protected internal View(Internal.ViewHandle handle) : base(handle)
		{
		}

		public static new View NewWithProperties(GObject.ConstructArgument[] constructArguments)
		{
			return CreateInstance(GObject.Internal.Object.NewWithProperties(View.GetGType(), constructArguments));
		}

		/// <summary>
		/// The view is created floating: toggle reference first, then sink, then drop the
		/// creation reference.
		/// </summary>
		static View CreateInstance(nint ptr)
		{
			var result = new View(new Internal.ViewHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(result);
			GObject.Internal.Object.RefSink(ptr);
			GObject.Internal.Object.Unref(ptr);
			return result;
		}

		public new static GObject.Type GetGType() => Internal.View.GetGType();

		static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
		{
			var result = new View(new Internal.ViewHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(result);
			return result;
		}
	}
}
