namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceStyleClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct StyleClassData {
		public GObject.Internal.ObjectClassData ParentClass;
	}
}
