namespace GtkSource.Internal {
	using System;

	/// <summary>
	/// Typed object handle for language instances. Reference handling is inherited unchanged.
	/// </summary>
	public class LanguageHandle : GObject.Internal.ObjectHandle {
		public LanguageHandle (IntPtr handle) : base (handle) {}
	}
}
