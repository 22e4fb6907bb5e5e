namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceLanguageClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct LanguageClassData {
		public GObject.Internal.ObjectClassData ParentClass;
	}
}
