namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceSearchSettingsClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public unsafe struct SearchSettingsClassData {
		public GObject.Internal.ObjectClassData ParentClass;
		fixed long _reserved[10];
	}
}
