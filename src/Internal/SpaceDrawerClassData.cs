namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceSpaceDrawerClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct SpaceDrawerClassData {
		public GObject.Internal.ObjectClassData ParentClass;
	}
}
