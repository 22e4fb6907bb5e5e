namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceSnippetChunkClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct SnippetChunkClassData {
		public GObject.Internal.InitiallyUnownedClassData ParentClass;
	}
}
