// Stand-in for the managed GObject runtime: GtkTextIter, a boxed struct held in memory from
// gtk_text_iter_copy and freed with gtk_text_iter_free.
using System;
using System.Runtime.InteropServices;
using GLib.Internal;

namespace Gtk
{
	public class TextIter
	{
		[DllImport(Libs.Gtk)] static extern unsafe IntPtr gtk_text_iter_copy(byte* iter);
		[DllImport(Libs.Gtk)] static extern int gtk_text_iter_get_offset(Internal.TextIterHandle iter);

		public Internal.TextIterHandle Handle { get; }

		/// <summary>A zeroed iter for native calls to fill in.</summary>
		public unsafe TextIter()
		{
			var zeroed = stackalloc byte[80];
			new Span<byte>(zeroed, 80).Clear();
			Handle = new Internal.TextIterOwnedHandle(gtk_text_iter_copy(zeroed));
		}

		internal TextIter(Internal.TextIterOwnedHandle handle) => Handle = handle;

		public int Offset => gtk_text_iter_get_offset(Handle);
	}
}

namespace Gtk.Internal
{
	public abstract class TextIterHandle : SafeHandle
	{
		protected TextIterHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
		public override bool IsInvalid => handle == IntPtr.Zero;
	}

	public class TextIterOwnedHandle : TextIterHandle
	{
		[DllImport(Libs.Gtk)] static extern void gtk_text_iter_free(IntPtr iter);

		public TextIterOwnedHandle(IntPtr ptr) : base(true) => SetHandle(ptr);

		protected override bool ReleaseHandle()
		{
			gtk_text_iter_free(handle);
			return true;
		}
	}
}
