namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceRegionClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public unsafe struct RegionClassData {
		public GObject.Internal.ObjectClassData ParentClass;
		fixed long _reserved[10];
	}
}
