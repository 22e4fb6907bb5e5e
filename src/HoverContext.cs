#nullable enable
using static GObject.Internal.InstanceCache;
using System;

namespace GtkSource
{
	/// <summary>
	/// <para>The context for the hover operation.</para>
	/// 
	/// <para>You can get the buffer, the view, and a buffer iterator corresponding
	/// to the hover location.</para>
	/// 
	/// <para>You can also get the hover text bounds.</para>
	/// </summary>
	[GObject.HandleAttribute<Internal.HoverContextHandle>]
	public class HoverContext : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory
	{
		protected internal HoverContext(Internal.HoverContextHandle handle) : base(handle)
		{
		}

		[Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
		public HoverContext(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
		{
		}

		[Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
		protected HoverContext(GObject.CreationData data) : base(data)
		{
		}

		/// <summary>
		/// Create a new <c>HoverContext</c> with the specified properties.
		/// </summary>
		public new static HoverContext NewWithProperties(GObject.ConstructArgument[] constructArguments)
		{
			return CreateInstance(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments));
		}
	
		/// <summary>
		/// Wraps an existing native handle in an instance of this type.
		/// </summary>
		public static new HoverContext NewFromPointer(IntPtr ptr, bool ownsHandle)
		{
			return GObject.Internal.InstanceWrapper.WrapHandle<HoverContext>(ptr, ownsHandle);
		}

		/// <summary>
		/// Adds the toggle reference before dropping the reference that NewWithProperties returned.
		/// In the reverse order the native object could be freed before the wrapper holds it.
		/// </summary>
		private static HoverContext CreateInstance(IntPtr ptr)
		{
			var wrapped = new HoverContext(new Internal.HoverContextHandle(ptr));
			AddToggleRef(wrapped);
			GObject.Internal.Object.Unref(ptr);

			return wrapped;
		}

		/// <summary>
		/// The obsolete constructor cannot run code after base(), so Setup repeats the
		/// CreateInstance ordering, toggle reference first and then the unref, on the built
		/// wrapper.
		/// </summary>
		private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
		{
			var handle = new Internal.HoverContextHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));
			return new GObject.CreationData
			{
				Handle = handle,
				Setup = obj =>{
					AddToggleRef(obj);
					GObject.Internal.Object.Unref(obj.Handle.DangerousGetHandle());
				}
			};
		}
		/// <summary>
		/// Gets the GType for this type.
		/// </summary>
		public static new GObject.Type GetGType() => Internal.HoverContext.GetGType();

		/// <summary>
		/// Used for pointers that already carry a reference, so unlike CreateInstance it never
		/// unrefs. The ownership flag is ignored.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
		{
			var wrapped = new HoverContext(new Internal.HoverContextHandle(ptr));
			AddToggleRef(wrapped);

			return wrapped;
		}
		/// <summary>
		/// <para>Gets the bounding region of the text to hover.</para>
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if this context defines a region of text to hover
		/// </returns>
		public unsafe bool GetBounds(out Gtk.TextIter begin, out Gtk.TextIter end)
		{
			// Both iters are always fresh instances, filled in place by the native call through
			// their handles.
			begin = new Gtk.TextIter();
			end = new Gtk.TextIter();
			return Internal.HoverContext.GetBounds(Handle.DangerousGetHandle(), begin.Handle, end.Handle);
		}

		/// <summary>
		/// <para>Gets the buffer being hovered.</para>
		/// </summary>
		/// <returns>
		/// a <see cref="GtkSource.Buffer"/>
		/// </returns>
		public unsafe GtkSource.Buffer GetBuffer()
		{
			// Wrapped with ownsHandle false because the returned buffer is not handed over to the
			// caller.
			return GObject.Internal.InstanceWrapper.WrapHandle<GtkSource.Buffer>(Internal.HoverContext.GetBuffer(Handle.DangerousGetHandle()), false);
		}

		/// <summary>
		/// <para>Gets the location iterator of the currently hovered item(s).</para>
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the iterator is set.
		/// </returns>
		public unsafe bool GetIter(out Gtk.TextIter iter)
		{
			iter = new Gtk.TextIter();
			return Internal.HoverContext.GetIter(Handle.DangerousGetHandle(), iter.Handle);
		}

		/// <summary>
		/// <para>Gets the SourceView being hovered.</para>
		/// </summary>
		/// <returns>
		/// a <see cref="GtkSource.View"/>
		/// </returns>
		public unsafe GtkSource.View GetView()
		{
			// Not owned for the same reason as GetBuffer.
			return GObject.Internal.InstanceWrapper.WrapHandle<GtkSource.View>(Internal.HoverContext.GetView(Handle.DangerousGetHandle()), false);
		}

	}
}
