namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceSnippetManagerClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct SnippetManagerClassData {
		public GObject.Internal.ObjectClassData ParentClass;
	}
}
