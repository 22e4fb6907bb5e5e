/*
 * Gives the native snippets class struct's layout, whose size sets how many bytes a handle copy
 * duplicates.
 */
namespace GtkSource.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceCompletionSnippetsClass.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public unsafe struct CompletionSnippetsClassData {
		public GObject.Internal.ObjectClassData ParentClass;
		/// <summary>
		/// Ten reserved longs (80 bytes) count toward Marshal.SizeOf.
		/// </summary>
		fixed long _reserved[10];
	}
}
