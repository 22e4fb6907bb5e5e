namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceCompletionClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct CompletionClassData {
		public GObject.Internal.ObjectClassData ParentClass;
	}
}
