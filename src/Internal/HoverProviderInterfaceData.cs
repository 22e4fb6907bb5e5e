namespace GtkSource.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceHoverProviderInterface: the GTypeInterface header (the interface
	/// and instance GTypes) and the populate, populate_async and populate_finish functions.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct HoverProviderInterfaceData {
		public nuint GType;
		public nuint InstanceType;
		public IntPtr Populate;
		public IntPtr PopulateAsync;
		public IntPtr PopulateFinish;
	}
}
