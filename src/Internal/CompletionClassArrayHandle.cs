/*
 * Base SafeHandle for native arrays of completion class structs; a zero pointer is invalid, and
 * subclasses set ownership.
 */
namespace GtkSource.Internal {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.InteropServices;

	public abstract class CompletionClassArrayHandle : SafeHandle {
		
		public sealed override bool IsInvalid => handle == IntPtr.Zero;
		
		protected CompletionClassArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
}
