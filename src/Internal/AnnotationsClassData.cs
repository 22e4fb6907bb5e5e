namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceAnnotationsClass (no header in 5.6.2; the parent class only).
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct AnnotationsClassData {
		public GObject.Internal.ObjectClassData ParentClass;
	}
}
