/*
 * Types a region pointer as an ObjectHandle, passed unchanged to the base.
 */
namespace GtkSource.Internal {
	using System;
	public class RegionHandle : GObject.Internal.ObjectHandle
	{
		public RegionHandle(IntPtr handle) : base(handle) { }
	}
}
