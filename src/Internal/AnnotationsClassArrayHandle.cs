using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	/// <summary>
	/// Base for handles to native arrays of AnnotationsClassData. Zero means invalid.
	/// </summary>
	public abstract class AnnotationsClassArrayHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected AnnotationsClassArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
}
