/*
 * Gives a concrete managed type to native objects that are reached only through the interface.
 * PopulateFinish sends this object's handle and the result's handle to the native interface
 * function and turns a reported error into an exception.
 */
using System;

namespace GtkSource
{
	public sealed class HoverProviderHelper : GObject.Object, GtkSource.HoverProvider, GObject.InstanceFactory
	{
		internal HoverProviderHelper (GObject.Internal.ObjectHandle handle) : base(handle) {}

		public static new HoverProviderHelper NewFromPointer(IntPtr ptr, bool ownsHandle)
		{
			return GObject.Internal.InstanceWrapper.WrapHandle<HoverProviderHelper>(ptr, ownsHandle);
		}

		static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
		{
				var wrapped = new HoverProviderHelper(new GObject.Internal.ObjectHandle(ptr));
				 GObject.Internal.InstanceCache.AddToggleRef(wrapped);
				return wrapped;
		}

		/// <summary>
		/// This returns the interface's GType rather than the GType of a class.
		/// </summary>
		public static new GObject.Type GetGType() => Internal.HoverProvider.GetGType();

		public unsafe bool PopulateFinish(Gio.AsyncResult result)
		{
			var __result = Internal.HoverProvider.PopulateFinish(Handle.DangerousGetHandle(), ((GObject.Object) result).Handle.DangerousGetHandle(), out var error);
			// An error handle that is not invalid means the native call failed. It is thrown as a
			// GLib.GException, so __result is returned only on success.
			if (!error.IsInvalid) throw new GLib.GException(error);
			return __result;
		}

	}
}
