/*
 * Typed GObject handle around a native source-file object pointer.
 */
#nullable enable
using System;

namespace GtkSource.Internal {
	public class FileHandle : GObject.Internal.ObjectHandle {
		public FileHandle (IntPtr handle) : base (handle) { }
	}
}
