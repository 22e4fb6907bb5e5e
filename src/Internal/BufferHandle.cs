/*
 * Wraps a native source buffer pointer on top of the text buffer handle base.
 */
namespace GtkSource.Internal {
	using System;
	using System.Diagnostics.CodeAnalysis;

	public class BufferHandle : Gtk.Internal.TextBufferHandle {
		
		public BufferHandle (IntPtr handle) : base (handle)
		{
		}
	}
}
