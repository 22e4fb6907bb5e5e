using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	/// <summary>
	/// Base for handles to a native AnnotationsClassData block. A zero pointer is invalid.
	/// </summary>
	public abstract class AnnotationsClassHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected AnnotationsClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
}
