namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourcePrintCompositorClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public unsafe struct PrintCompositorClassData {
		public GObject.Internal.ObjectClassData ParentClass;
		fixed long _reserved[10];
	}
}
