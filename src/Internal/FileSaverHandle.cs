using GObject.Internal;
using System;
namespace GtkSource.Internal {
	/// <summary>
	/// An opaque structure for the #GtkSourceFileSaver class.
	/// </summary>
    public class FileSaverHandle : ObjectHandle
    {
		/// <summary>
		/// Wraps a GtkSourceFileSaver instance pointer. Reference counting comes from ObjectHandle.
		/// </summary>
		public FileSaverHandle (IntPtr handle) : base (handle)
		{
		}

    }
}
