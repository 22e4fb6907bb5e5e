// Stand-in for the managed GObject runtime: GtkTextBuffer, GtkTextTagTable and GtkTextMark over
// libgtk-4, with the members that the bindings, tests and example call.
using System;
using System.Runtime.InteropServices;
using GLib.Internal;

namespace Gtk
{
	public class TextBuffer : GObject.Object, GObject.InstanceFactory
	{
		[DllImport(Libs.Gtk)] static extern void gtk_text_buffer_set_text(IntPtr buffer, NonNullableUtf8StringHandle text, int len);
		[DllImport(Libs.Gtk)] static extern NonNullableUtf8StringOwnedHandle gtk_text_buffer_get_text(IntPtr buffer, Internal.TextIterHandle start, Internal.TextIterHandle end, bool includeHiddenChars);
		[DllImport(Libs.Gtk)] static extern void gtk_text_buffer_get_iter_at_offset(IntPtr buffer, Internal.TextIterHandle iter, int charOffset);
		[DllImport(Libs.Gtk)] static extern bool gtk_text_buffer_get_iter_at_line(IntPtr buffer, Internal.TextIterHandle iter, int lineNumber);
		[DllImport(Libs.Gtk)] static extern void gtk_text_buffer_get_end_iter(IntPtr buffer, Internal.TextIterHandle iter);
		[DllImport(Libs.Gtk)] static extern void gtk_text_buffer_place_cursor(IntPtr buffer, Internal.TextIterHandle where);

		protected TextBuffer(Internal.TextBufferHandle handle) : base(handle) { }
		protected TextBuffer(GObject.CreationData data) : base(data) { }

		static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownsHandle)
		{
			var result = new TextBuffer(new Internal.TextBufferHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(result);
			return result;
		}

		/// <summary>The whole text, hidden characters included.</summary>
		public string Text
		{
			get
			{
				using var text = gtk_text_buffer_get_text(Handle.DangerousGetHandle(), GetIterAtOffset(0).Handle, GetEndIter().Handle, true);
				return text.ConvertToString();
			}
			set
			{
				using var text = NonNullableUtf8StringOwnedHandle.Create(value);
				gtk_text_buffer_set_text(Handle.DangerousGetHandle(), text, -1);
			}
		}

		public TextIter GetIterAtOffset(int charOffset)
		{
			var iter = new TextIter();
			gtk_text_buffer_get_iter_at_offset(Handle.DangerousGetHandle(), iter.Handle, charOffset);
			return iter;
		}

		public TextIter GetIterAtLine(int lineNumber)
		{
			var iter = new TextIter();
			// The bool that gtk_text_buffer_get_iter_at_line returns is dropped here. GTK returns
			// false when lineNumber is at or past the line count and then places the iter at the
			// end, so a caller of this stub cannot tell that case from an exact hit.
			gtk_text_buffer_get_iter_at_line(Handle.DangerousGetHandle(), iter.Handle, lineNumber);
			return iter;
		}

		public TextIter GetEndIter()
		{
			var iter = new TextIter();
			gtk_text_buffer_get_end_iter(Handle.DangerousGetHandle(), iter.Handle);
			return iter;
		}

		public void PlaceCursor(TextIter where) => gtk_text_buffer_place_cursor(Handle.DangerousGetHandle(), where.Handle);
	}

	public class TextTagTable : GObject.Object
	{
		protected TextTagTable(GObject.Internal.ObjectHandle handle) : base(handle) { }
	}

	public class TextMark : GObject.Object, GObject.InstanceFactory
	{
		[DllImport(Libs.Gtk)] static extern bool gtk_text_mark_get_deleted(IntPtr mark);

		protected TextMark(Internal.TextMarkHandle handle) : base(handle) { }

		static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownsHandle)
		{
			var result = new TextMark(new Internal.TextMarkHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(result);
			return result;
		}

		/// <summary>True once the mark has been removed from its buffer.</summary>
		public bool GetDeleted() => gtk_text_mark_get_deleted(Handle.DangerousGetHandle());
	}
}

namespace Gtk.Internal
{
	public class TextBufferHandle : GObject.Internal.ObjectHandle
	{
		public TextBufferHandle(IntPtr handle) : base(handle) { }
	}

	public class TextMarkHandle : GObject.Internal.ObjectHandle
	{
		public TextMarkHandle(IntPtr handle) : base(handle) { }
	}

	/// <summary>GtkTextBufferClass, 288 bytes on 64-bit.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 288)]
	public struct TextBufferClassData
	{
		public GObject.Internal.ObjectClassData ParentClass;
	}

	/// <summary>GtkTextMarkClass, 200 bytes on 64-bit.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 200)]
	public struct TextMarkClassData
	{
		public GObject.Internal.ObjectClassData ParentClass;
	}
}
