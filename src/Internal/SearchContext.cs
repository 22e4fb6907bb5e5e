/*
 * Exposes the native search-context functions as static methods that forward their arguments
 * unchanged. Contexts, buffers, settings, styles and async results travel as raw pointers, and
 * positions as Gtk.Internal.TextIterHandle. A search runs either at once, through Forward or
 * Backward, or in two steps: the Async call starts it, and the matching Finish call, given the
 * GAsyncResult pointer that the callback receives, collects the match. Failures come back as an
 * out ErrorOwnedHandle that the caller must inspect, because no wrapper here turns them into
 * exceptions.
 */
namespace GtkSource.Internal
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	public class SearchContext 
	{
		/// <summary>
		/// Bound straight to the native symbol, with nuint matching the pointer-sized GType.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_search_context_get_type")]
		public static extern nuint GetGType();
	
	[DllImport("GtkSource")]
	private static extern bool gtk_source_search_context_backward(IntPtr search, Gtk.Internal.TextIterHandle iter, Gtk.Internal.TextIterHandle match_start, Gtk.Internal.TextIterHandle match_end, out bool hasWrappedAround);
	
	/// <summary>
	/// iter is the starting position, and matchStart and matchEnd must point to caller-allocated
	/// iterator memory that receives the match; hasWrappedAround comes back as an out bool. Forward
	/// below has the same shape.
	/// </summary>
	public static bool Backward(IntPtr search, Gtk.Internal.TextIterHandle iter, Gtk.Internal.TextIterHandle matchStart, Gtk.Internal.TextIterHandle matchEnd, out bool hasWrappedAround)
	{
		return gtk_source_search_context_backward(search, iter, matchStart, matchEnd, out hasWrappedAround);
	}
	
	[DllImport("GtkSource")]
	private static extern void gtk_source_search_context_backward_async(IntPtr search, Gtk.Internal.TextIterHandle iter, IntPtr cancellable, Gio.Internal.AsyncReadyCallback callback, IntPtr user_data);
	
	/// <summary>
	/// callback is marshalled to a native function pointer, so the caller must keep the delegate
	/// reachable until it runs, or the GC may collect it and the native side would call an invalid
	/// pointer; userData passes through untouched.
	/// </summary>
	public static void BackwardAsync(IntPtr search, Gtk.Internal.TextIterHandle iter, IntPtr cancellable, Gio.Internal.AsyncReadyCallback callback, IntPtr userData)
	{
		gtk_source_search_context_backward_async(search, iter, cancellable, callback, userData);
	}
	
	[DllImport("GtkSource")]
	private static extern bool gtk_source_search_context_backward_finish(IntPtr search, IntPtr result, Gtk.Internal.TextIterHandle match_start, Gtk.Internal.TextIterHandle match_end, out bool hasWrappedAround, out GLib.Internal.ErrorOwnedHandle error);
	
	/// <summary>
	/// result is the pointer that the callback from BackwardAsync receives; a forward search is
	/// finished with ForwardFinish instead.
	/// </summary>
	public static bool BackwardFinish(IntPtr search, IntPtr result, Gtk.Internal.TextIterHandle matchStart, Gtk.Internal.TextIterHandle matchEnd, out bool hasWrappedAround, out GLib.Internal.ErrorOwnedHandle error)
	{
		return gtk_source_search_context_backward_finish(search, result, matchStart, matchEnd, out hasWrappedAround, out error);
	}
	
	[DllImport("GtkSource")]
	private static extern bool gtk_source_search_context_forward(IntPtr search, Gtk.Internal.TextIterHandle iter, Gtk.Internal.TextIterHandle match_start, Gtk.Internal.TextIterHandle match_end, out bool hasWrappedAround);
	
	public static bool Forward(IntPtr search, Gtk.Internal.TextIterHandle iter, Gtk.Internal.TextIterHandle matchStart, Gtk.Internal.TextIterHandle matchEnd, out bool hasWrappedAround)
	{
		return gtk_source_search_context_forward(search, iter, matchStart, matchEnd, out hasWrappedAround);
	}
	
	[DllImport("GtkSource")]
	private static extern void gtk_source_search_context_forward_async(IntPtr search, Gtk.Internal.TextIterHandle iter, IntPtr cancellable, Gio.Internal.AsyncReadyCallback callback, IntPtr user_data);
	
	public static void ForwardAsync(IntPtr search, Gtk.Internal.TextIterHandle iter, IntPtr cancellable, Gio.Internal.AsyncReadyCallback callback, IntPtr userData)
	{
		gtk_source_search_context_forward_async(search, iter, cancellable, callback, userData);
	}
	
	[DllImport("GtkSource")]
	private static extern bool gtk_source_search_context_forward_finish(IntPtr search, IntPtr result, Gtk.Internal.TextIterHandle match_start, Gtk.Internal.TextIterHandle match_end, out bool hasWrappedAround, out GLib.Internal.ErrorOwnedHandle error);
	
	/// <summary>
	/// Same contract as BackwardFinish: the bool result and the error out value come from one
	/// native call, and checking either is left to the caller.
	/// </summary>
	public static bool ForwardFinish(IntPtr search, IntPtr result, Gtk.Internal.TextIterHandle matchStart, Gtk.Internal.TextIterHandle matchEnd, out bool hasWrappedAround, out GLib.Internal.ErrorOwnedHandle error)
	{
		return gtk_source_search_context_forward_finish(search, result, matchStart, matchEnd, out hasWrappedAround, out error);
	}
	
	[DllImport("GtkSource")]
	private static extern IntPtr gtk_source_search_context_get_buffer(IntPtr search);
	
	public static IntPtr GetBuffer(IntPtr search)
	{
		return gtk_source_search_context_get_buffer(search);
	}
	
	[DllImport("GtkSource")]
	private static extern bool gtk_source_search_context_get_highlight(IntPtr search);
	
	public static bool GetHighlight(IntPtr search)
	{
		return gtk_source_search_context_get_highlight(search);
	}
	
	[DllImport("GtkSource")]
	private static extern IntPtr gtk_source_search_context_get_match_style(IntPtr search);
	
	public static IntPtr GetMatchStyle(IntPtr search)
	{
		return gtk_source_search_context_get_match_style(search);
	}
	
	[DllImport("GtkSource")]
	private static extern int gtk_source_search_context_get_occurrence_position(IntPtr search, Gtk.Internal.TextIterHandle match_start, Gtk.Internal.TextIterHandle match_end);
	
	/// <summary>
	/// matchStart and matchEnd are only passed through, and the int result comes back unchanged for
	/// the caller to interpret.
	/// </summary>
	public static int GetOccurrencePosition(IntPtr search, Gtk.Internal.TextIterHandle matchStart, Gtk.Internal.TextIterHandle matchEnd)
	{
		return gtk_source_search_context_get_occurrence_position(search, matchStart, matchEnd);
	}
	
	[DllImport("GtkSource")]
	private static extern int gtk_source_search_context_get_occurrences_count(IntPtr search);
	
	public static int GetOccurrencesCount(IntPtr search)
	{
		return gtk_source_search_context_get_occurrences_count(search);
	}
	
	[DllImport("GtkSource")]
	private static extern GLib.Internal.ErrorOwnedHandle gtk_source_search_context_get_regex_error(IntPtr search);
	
	/// <summary>
	/// The error comes back as an owned handle rather than as an exception, so the caller has to
	/// check whether the handle is null or invalid.
	/// </summary>
	public static GLib.Internal.ErrorOwnedHandle GetRegexError(IntPtr search)
	{
		return gtk_source_search_context_get_regex_error(search);
	}
	
	[DllImport("GtkSource")]
	private static extern IntPtr gtk_source_search_context_get_settings(IntPtr search);
	
	public static IntPtr GetSettings(IntPtr search)
	{
		return gtk_source_search_context_get_settings(search);
	}
	
	[DllImport("GtkSource")]
	private static extern bool gtk_source_search_context_replace(IntPtr search, Gtk.Internal.TextIterHandle match_start, Gtk.Internal.TextIterHandle match_end, GLib.Internal.NonNullableUtf8StringHandle replace, int replace_length, out GLib.Internal.ErrorOwnedHandle error);
	
	/// <summary>
	/// replaceLength travels unchanged beside the string handle, so it must agree with the text
	/// that handle holds; failure is reported only through the bool result and the error out value.
	/// </summary>
	public static bool Replace(IntPtr search, Gtk.Internal.TextIterHandle matchStart, Gtk.Internal.TextIterHandle matchEnd, GLib.Internal.NonNullableUtf8StringHandle replace, int replaceLength, out GLib.Internal.ErrorOwnedHandle error)
	{
		return gtk_source_search_context_replace(search, matchStart, matchEnd, replace, replaceLength, out error);
	}
	
	[DllImport("GtkSource")]
	private static extern uint gtk_source_search_context_replace_all(IntPtr search, GLib.Internal.NonNullableUtf8StringHandle replace, int replace_length, out GLib.Internal.ErrorOwnedHandle error);
	
	/// <summary>
	/// Returns the unsigned count from the native call unchanged and reports failure only through
	/// error, because the count is not checked here.
	/// </summary>
	public static uint ReplaceAll(IntPtr search, GLib.Internal.NonNullableUtf8StringHandle replace, int replaceLength, out GLib.Internal.ErrorOwnedHandle error)
	{
		return gtk_source_search_context_replace_all(search, replace, replaceLength, out error);
	}
	
	[DllImport("GtkSource")]
	private static extern void gtk_source_search_context_set_highlight(IntPtr search, bool highlight);
	
	public static void SetHighlight(IntPtr search, bool highlight)
	{
		gtk_source_search_context_set_highlight(search, highlight);
	}
	
	[DllImport("GtkSource")]
	private static extern void gtk_source_search_context_set_match_style(IntPtr search, IntPtr match_style);
	
	/// <summary>
	/// matchStyle is a raw pointer forwarded as is; the wrapper neither checks it nor holds a
	/// reference to it.
	/// </summary>
	public static void SetMatchStyle(IntPtr search, IntPtr matchStyle)
	{
		gtk_source_search_context_set_match_style(search, matchStyle);
	}
	
	[DllImport("GtkSource")]
	private static extern IntPtr gtk_source_search_context_new(IntPtr buffer, IntPtr settings);
	
	/// <summary>
	/// Takes the buffer and settings pointers and returns the new context pointer unwrapped, for a
	/// SearchContextHandle to take over.
	/// </summary>
	public static IntPtr New(IntPtr buffer, IntPtr settings)
	{
		return gtk_source_search_context_new(buffer, settings);
	}
	}
}
