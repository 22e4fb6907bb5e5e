namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceGutterLinesClass, a final type that adds nothing to GObjectClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct GutterLinesClassData {
		public GObject.Internal.ObjectClassData ParentClass;
	}
}
