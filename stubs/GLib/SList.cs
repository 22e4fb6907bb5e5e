// Stand-in for the managed GObject runtime: a GSList of pointers over libglib. The list owns its
// cells (freed with g_slist_free) and borrows its items.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace GLib
{
	public class SList
	{
		[DllImport(Internal.Libs.GLib)] static extern IntPtr g_slist_prepend(IntPtr list, IntPtr data);

		public Internal.SListHandle Handle { get; }

		/// <summary>A list of the items in the given order.</summary>
		public SList(IEnumerable<IntPtr> items)
		{
			var list = IntPtr.Zero;
			foreach (var item in items.Reverse())
				list = g_slist_prepend(list, item);
			Handle = new Internal.SListHandle(list);
		}
	}
}

namespace GLib.Internal
{
	public class SListHandle : SafeHandle
	{
		[DllImport(Libs.GLib)] static extern void g_slist_free(IntPtr list);

		public SListHandle(IntPtr list) : base(IntPtr.Zero, true) => SetHandle(list);
		public override bool IsInvalid => handle == IntPtr.Zero;

		protected override bool ReleaseHandle()
		{
			g_slist_free(handle);
			return true;
		}
	}
}
