namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceFileSaverClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct FileSaverClassData {
		public GObject.Internal.ObjectClassData ParentClass;
	}
}
