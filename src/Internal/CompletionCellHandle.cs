/*
 * Wraps a native completion cell pointer on the GTK widget handle base.
 */
namespace GtkSource.Internal {
	using System;
	using System.Diagnostics.CodeAnalysis;

	public class CompletionCellHandle : Gtk.Internal.WidgetHandle {
		
		public CompletionCellHandle (IntPtr handle) : base (handle)
		{
		}
	}
}
