/*
 * Forwards region-iterator calls to the native library and accepts any RegionIterHandle, owned or
 * unowned. A walk fills an iterator with Region.GetStartRegionIter, then reads each span with
 * GetSubregion and calls Next until IsEnd returns true.
 */
namespace GtkSource.Internal
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	public class RegionIter 
	{
		[DllImport("GtkSource")]
	private static extern bool gtk_source_region_iter_get_subregion(GtkSource.Internal.RegionIterHandle iter, Gtk.Internal.TextIterHandle start, Gtk.Internal.TextIterHandle end);
	
	/// <summary>
	/// start and end must point to allocated text-iterator memory, which the native call fills for
	/// the current span.
	/// </summary>
	public static bool GetSubregion(GtkSource.Internal.RegionIterHandle iter, Gtk.Internal.TextIterHandle start, Gtk.Internal.TextIterHandle end)
	{
		return gtk_source_region_iter_get_subregion(iter, start, end);
	}
	
	[DllImport("GtkSource")]
	private static extern bool gtk_source_region_iter_is_end(GtkSource.Internal.RegionIterHandle iter);
	
	public static bool IsEnd(GtkSource.Internal.RegionIterHandle iter)
	{
		return gtk_source_region_iter_is_end(iter);
	}
	
	[DllImport("GtkSource")]
	private static extern bool gtk_source_region_iter_next(GtkSource.Internal.RegionIterHandle iter);
	
	public static bool Next(GtkSource.Internal.RegionIterHandle iter)
	{
		return gtk_source_region_iter_next(iter);
	}
	}
}
