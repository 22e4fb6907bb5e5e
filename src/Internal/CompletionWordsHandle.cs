/*
 * Typed GObject handle around a native completion-words object pointer.
 */
#nullable enable
using System;

namespace GtkSource.Internal {
	public class CompletionWordsHandle : GObject.Internal.ObjectHandle {
		public CompletionWordsHandle (IntPtr handle) : base (handle) { }
	}
}
