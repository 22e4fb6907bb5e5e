namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceFileLoaderClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct FileLoaderClassData {
		public GObject.Internal.ObjectClassData ParentClass;
	}
}
