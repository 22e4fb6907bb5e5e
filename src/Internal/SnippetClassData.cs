namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceSnippetClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct SnippetClassData {
		public GObject.Internal.ObjectClassData ParentClass;
	}
}
