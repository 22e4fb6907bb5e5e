/*
 * Base SafeHandle for native arrays of buffer class structs; a zero pointer is invalid, and
 * subclasses choose ownership.
 */
namespace GtkSource.Internal {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.InteropServices;

	public abstract class BufferClassArrayHandle : SafeHandle {
		
		public sealed override bool IsInvalid => handle == IntPtr.Zero;
		
		protected BufferClassArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
}
