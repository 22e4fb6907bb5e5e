namespace GtkSource.Internal {
	using System;

	/// <summary>
	/// Handle to a completion object; lifetime handling comes from ObjectHandle.
	/// </summary>
	public class CompletionHandle : GObject.Internal.ObjectHandle {
		public CompletionHandle (IntPtr handle) : base (handle) {}
	}
}
