using GObject.Internal;
using System;
namespace GtkSource.Internal {
	/// <summary>
	/// An opaque structure for the #GtkSourceGutterLines class.
	/// </summary>
    public class GutterLinesHandle : ObjectHandle
    {
		/// <summary>
		/// Wraps a GtkSourceGutterLines instance pointer. Reference counting comes from
		/// ObjectHandle.
		/// </summary>
		public GutterLinesHandle (IntPtr handle) : base (handle)
		{
		}

    }
}
