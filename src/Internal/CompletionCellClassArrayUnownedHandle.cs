/*
 * Reads a borrowed native array of completion cell class structs. Each element is duplicated with
 * Memdup2 into its own owned handle and wrapped as a managed CompletionCellClass, so the results
 * do not depend on the source array.
 */
namespace GtkSource.Internal {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.InteropServices;

	public class CompletionCellClassArrayUnownedHandle : CompletionCellClassArrayHandle {
		
		static CompletionCellClassArrayUnownedHandle nullHandle;
		public static CompletionCellClassArrayUnownedHandle NullHandle => nullHandle ?? (nullHandle = new CompletionCellClassArrayUnownedHandle ());
		
		private int length;
		
		internal CompletionCellClassArrayUnownedHandle () : base (false) {}
		
		public CompletionCellClassArrayUnownedHandle (IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}
		
		public GtkSource.CompletionCellClass[] ToArray (int length)
		{
			return ToNullableArray (length) ?? throw new InvalidOperationException ("Handle is invalid");
		}
		
		/// <summary>
		/// The length argument must not exceed the native element count. A negative value throws
		/// OverflowException, and zero returns an empty array.
		/// </summary>
		public GtkSource.CompletionCellClass[] ToNullableArray (int length)
		{
			// Returns null for a zero pointer, which ToArray converts into an exception.
			if (IsInvalid)
				return null;
			var data = new GtkSource.CompletionCellClass[length];
			var current = handle;
			for (int i = 0; i < length; i++) {
				var ownedHandle = new CompletionCellClassUnownedHandle (current).Copy ();
				data[i] = new GtkSource.CompletionCellClass (ownedHandle);
				// With marshalled size s, element i is read from handle + i * s.
				current += Marshal.SizeOf<CompletionCellClassData> ();
			}
			return data;
		}
		
		protected override bool ReleaseHandle () => throw new Exception ("UnownedHandle must not be freed");
	}
}
