/*
 * Base SafeHandle for native arrays of completion cell class structs; a zero pointer counts as
 * invalid, and subclasses decide ownership.
 */
namespace GtkSource.Internal {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.InteropServices;

	public abstract class CompletionCellClassArrayHandle : SafeHandle {
		
		public sealed override bool IsInvalid => handle == IntPtr.Zero;
		
		protected CompletionCellClassArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
}
