namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceCompletionWordsClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public unsafe struct CompletionWordsClassData {
		public GObject.Internal.ObjectClassData ParentClass;
		fixed long _reserved[10];
	}
}
