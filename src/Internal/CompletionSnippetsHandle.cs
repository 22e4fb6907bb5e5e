/*
 * Typed GObject handle around a native completion-snippets object pointer.
 */
#nullable enable
using System;

namespace GtkSource.Internal {
	public class CompletionSnippetsHandle : GObject.Internal.ObjectHandle {
		public CompletionSnippetsHandle (IntPtr handle) : base (handle) { }
	}
}
