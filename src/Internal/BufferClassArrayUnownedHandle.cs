/*
 * Reads a native array of buffer class structs without owning it. Each element becomes a managed
 * BufferClass backed by its own Memdup2 copy, so the results stay usable after the source array is
 * gone.
 */
namespace GtkSource.Internal {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.InteropServices;

	public class BufferClassArrayUnownedHandle : BufferClassArrayHandle {
		
		static BufferClassArrayUnownedHandle nullHandle;
		public static BufferClassArrayUnownedHandle NullHandle => nullHandle ?? (nullHandle = new BufferClassArrayUnownedHandle ());
		
		private int length;
		
		internal BufferClassArrayUnownedHandle () : base (false) {}
		
		public BufferClassArrayUnownedHandle (IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}
		
		public GtkSource.BufferClass[] ToArray (int length)
		{
			return ToNullableArray (length) ?? throw new InvalidOperationException ("Handle is invalid");
		}
		
		/// <summary>
		/// The length argument sets how many elements are read and must not exceed the native
		/// array's count. A negative value throws OverflowException at the array allocation, and
		/// zero yields an empty array.
		/// </summary>
		public GtkSource.BufferClass[] ToNullableArray (int length)
		{
			// An invalid handle gives null here, which ToArray turns into an
			// InvalidOperationException.
			if (IsInvalid)
				return null;
			var data = new GtkSource.BufferClass[length];
			var current = handle;
			for (int i = 0; i < length; i++) {
				var ownedHandle = new BufferClassUnownedHandle (current).Copy ();
				data[i] = new GtkSource.BufferClass (ownedHandle);
				// Steps by the marshalled size.
				current += Marshal.SizeOf<BufferClassData> ();
			}
			return data;
		}
		
		protected override bool ReleaseHandle () => throw new Exception ("UnownedHandle must not be freed");
	}
}
