/*
 * Wraps a native annotations object pointer, reusing the GObject handle base.
 */
namespace GtkSource.Internal {
	using System;
	using System.Diagnostics.CodeAnalysis;

	public class AnnotationsHandle : GObject.Internal.ObjectHandle {
		
		public AnnotationsHandle (IntPtr handle) : base (handle)
		{
		}
	}
}
