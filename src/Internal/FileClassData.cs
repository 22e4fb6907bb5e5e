namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceFileClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public unsafe struct FileClassData {
		public GObject.Internal.ObjectClassData ParentClass;
		fixed long _reserved[10];
	}
}
