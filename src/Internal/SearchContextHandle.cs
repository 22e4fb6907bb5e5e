/*
 * Types a search-context pointer as an ObjectHandle, passed unchanged to the base.
 */
namespace GtkSource.Internal {
	using System;
	public class SearchContextHandle : GObject.Internal.ObjectHandle
	{
		public SearchContextHandle(IntPtr handle) : base(handle) { }
	}
}
