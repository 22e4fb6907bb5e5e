// Stand-in for the managed GObject runtime: PangoAttrList over libpango, a reference-counted
// list released with pango_attr_list_unref.
using System;
using System.Runtime.InteropServices;
using GLib.Internal;

namespace Pango
{
	public class AttrList
	{
		public Internal.AttrListHandle Handle { get; }

		public AttrList(Internal.AttrListOwnedHandle handle) => Handle = handle;
	}
}

namespace Pango.Internal
{
	public abstract class AttrListHandle : SafeHandle
	{
		protected AttrListHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
		public override bool IsInvalid => handle == IntPtr.Zero;
	}

	public class AttrListOwnedHandle : AttrListHandle
	{
		[DllImport(Libs.Pango, EntryPoint = "pango_attr_list_unref")]
		static extern void Unref(IntPtr list);

		/// <summary>
		/// The handle starts at zero. SafeHandle skips ReleaseHandle while the handle is invalid,
		/// so nothing is unreffed unless marshalling sets a pointer.
		/// </summary>
		public AttrListOwnedHandle() : base(true) { }

		protected override bool ReleaseHandle()
		{
			Unref(handle);
			return true;
		}
	}
}
