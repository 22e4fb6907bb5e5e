/*
 * Lets a native object that implements the interface be used from managed code, passing the view,
 * iter, modifier state and key value to the native trigger check under this object's handle.
 */
using System;

namespace GtkSource
{
	public sealed class IndenterHelper : GObject.Object, GtkSource.Indenter, GObject.InstanceFactory
	{
		internal IndenterHelper (GObject.Internal.ObjectHandle handle) : base(handle) {}

		public static new IndenterHelper NewFromPointer(IntPtr ptr, bool ownsHandle)
		{
			return GObject.Internal.InstanceWrapper.WrapHandle<IndenterHelper>(ptr, ownsHandle);
		}

		static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
		{
				// The pointer goes into a generic ObjectHandle rather than a type-specific one. A
				// toggle reference is added, and the incoming reference count is otherwise left
				// untouched.
				var wrapped = new IndenterHelper(new GObject.Internal.ObjectHandle(ptr));
				 GObject.Internal.InstanceCache.AddToggleRef(wrapped);
				return wrapped;
		}

		public static new GObject.Type GetGType() => Internal.Indenter.GetGType();

		public unsafe bool IsTrigger(GtkSource.View view, Gtk.TextIter location, Gdk.ModifierType state, uint keyval)
		{
			// The iter is passed by its handle, so the native side reads the caller's iter
			// directly.
			return Internal.Indenter.IsTrigger(Handle.DangerousGetHandle(), view.Handle.DangerousGetHandle(), location.Handle, state, keyval);
		}

	}
}
