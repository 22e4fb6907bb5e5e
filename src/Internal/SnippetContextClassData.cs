namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceSnippetContextClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct SnippetContextClassData {
		public GObject.Internal.ObjectClassData ParentClass;
	}
}
