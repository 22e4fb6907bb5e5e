namespace GtkSource.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Native layout of GtkSourceIndenterInterface: the GTypeInterface header (the interface and
	/// instance GTypes) and the is_trigger and indent functions.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct IndenterInterfaceData {
		public nuint GType;
		public nuint InstanceType;
		public IntPtr IsTrigger;
		public IntPtr Indent;
	}
}
