using GObject.Internal;
using System;
namespace GtkSource.Internal {
	/// <summary>
	/// An opaque structure for the #GtkSourceFileLoader class.
	/// </summary>
    public class FileLoaderHandle : ObjectHandle
    {
		/// <summary>
		/// Wraps a GtkSourceFileLoader instance pointer. Reference counting comes from
		/// ObjectHandle.
		/// </summary>
		public FileLoaderHandle (IntPtr handle) : base (handle)
		{
		}

    }
}
