namespace GtkSource.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceRegionIter, 24 bytes on 64-bit. Native code writes the iterator
	/// state into it.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct RegionIterData {
		public IntPtr Dummy1;
		public uint Dummy2;
		public IntPtr Dummy3;
	}
}
