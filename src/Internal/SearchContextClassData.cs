namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceSearchContextClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct SearchContextClassData {
		public GObject.Internal.ObjectClassData ParentClass;
	}
}
