using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	/// <summary>
	/// Owns a GLib block holding one StyleSchemeChooserButtonClassData and frees it with g_free.
	/// </summary>
	public class StyleSchemeChooserButtonClassOwnedHandle : StyleSchemeChooserButtonClassHandle
	{
		public StyleSchemeChooserButtonClassOwnedHandle (IntPtr ptr) : base (true) => SetHandle (ptr);

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
