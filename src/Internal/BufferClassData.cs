namespace GtkSource.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceBufferClass: the text buffer class, the bracket-matched
	/// virtual function and reserved space.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public unsafe struct BufferClassData {
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		public delegate void BracketMatchedCallback (IntPtr buffer, IntPtr iter, BracketMatchType state);

		public Gtk.Internal.TextBufferClassData ParentClass;
		public BracketMatchedCallback BracketMatched;
		fixed long _reserved[20];
	}
}
