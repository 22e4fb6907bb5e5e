using System;

namespace GtkSource
{
	/// <summary>
	/// Wraps native objects that implement CompletionProvider when no more specific managed class
	/// is registered. Its GType is the interface type.
	/// </summary>
	public sealed class CompletionProviderHelper : GObject.Object, GtkSource.CompletionProvider, GObject.InstanceFactory
	{
		internal CompletionProviderHelper (GObject.Internal.ObjectHandle handle) : base(handle) {}

		public static new CompletionProviderHelper NewFromPointer(IntPtr ptr, bool ownsHandle)
		{
			return GObject.Internal.InstanceWrapper.WrapHandle<CompletionProviderHelper>(ptr, ownsHandle);
		}

		static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
		{
			var wrapped = new CompletionProviderHelper(new GObject.Internal.ObjectHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(wrapped);
			return wrapped;
		}

		public static new GObject.Type GetGType() => Internal.CompletionProvider.GetGType();
	}
}
