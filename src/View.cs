using System;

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

		[Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
		public View(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
		{
		}

		[Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
		protected View(GObject.CreationData data) : base(data) { }

		public static new View NewWithProperties(GObject.ConstructArgument[] constructArguments)
		{
			return CreateInstance(GObject.Internal.Object.NewWithProperties(View.GetGType(), constructArguments));
		}

		public static new View NewFromPointer(nint ptr, bool ownsHandle)
		{
			return GObject.Internal.InstanceWrapper.WrapHandle<View>(ptr, ownsHandle);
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

		static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
		{
			var handle = new Internal.ViewHandle(GObject.Internal.Object.NewWithProperties(View.GetGType(), arguments));

			return new GObject.CreationData
			{
				Handle = handle,
				Setup = (GObject.Object obj) =>
				{
					GObject.Internal.InstanceCache.AddToggleRef(obj);
					var ptr = obj.Handle.DangerousGetHandle();
					GObject.Internal.Object.RefSink(ptr);
					GObject.Internal.Object.Unref(ptr);
				}
			};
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
