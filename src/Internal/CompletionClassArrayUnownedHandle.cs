/*
 * Reads a native array of completion class structs that it does not own. Each element is copied
 * with Memdup2 into an owned handle and wrapped as a managed CompletionClass, so the returned
 * objects outlive the source block.
 */
namespace GtkSource.Internal {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.InteropServices;

	public class CompletionClassArrayUnownedHandle : CompletionClassArrayHandle {
		
		static CompletionClassArrayUnownedHandle nullHandle;
		public static CompletionClassArrayUnownedHandle NullHandle => nullHandle ?? (nullHandle = new CompletionClassArrayUnownedHandle ());
		
		private int length;
		
		internal CompletionClassArrayUnownedHandle () : base (false) {}
		
		public CompletionClassArrayUnownedHandle (IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}
		
		public GtkSource.CompletionClass[] ToArray (int length)
		{
			return ToNullableArray (length) ?? throw new InvalidOperationException ("Handle is invalid");
		}
		
		/// <summary>
		/// The length argument must be within the native array's count. A negative value throws
		/// OverflowException at allocation, and zero gives an empty array.
		/// </summary>
		public GtkSource.CompletionClass[] ToNullableArray (int length)
		{
			// A zero pointer yields null, which ToArray reports as an InvalidOperationException.
			if (IsInvalid)
				return null;
			var data = new GtkSource.CompletionClass[length];
			var current = handle;
			for (int i = 0; i < length; i++) {
				var ownedHandle = new CompletionClassUnownedHandle (current).Copy ();
				data[i] = new GtkSource.CompletionClass (ownedHandle);
				// With marshalled size s, the third element is read at handle + 2 * s.
				current += Marshal.SizeOf<CompletionClassData> ();
			}
			return data;
		}
		
		protected override bool ReleaseHandle () => throw new Exception ("UnownedHandle must not be freed");
	}
}
