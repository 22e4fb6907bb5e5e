/*
 * Exposes the native region functions of the GtkSource library as static methods, each forwarding
 * its arguments unchanged to a private DllImport and returning the native result as is, with no
 * checks of its own. Regions, buffers and results travel as IntPtr and text positions as
 * Gtk.Internal.TextIterHandle, so allocation and lifetime stay with the caller. Iteration starts
 * here: GetStartRegionIter fills a caller-allocated RegionIterOwnedHandle, which RegionIter then
 * reads and advances.
 */
namespace GtkSource.Internal
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Static P/Invoke entry points for the native region API. Regions and buffers travel as raw
	/// pointers, so the caller must keep those objects alive for each call.
	/// </summary>
	public class Region 
	{
		/// <summary>
		/// Bound straight to the native symbol through EntryPoint, so no wrapper method is needed;
		/// nuint matches the pointer-sized GType.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_region_get_type")]
		public static extern nuint GetGType();
	
	[DllImport("GtkSource")]
	private static extern void gtk_source_region_add_region(IntPtr region, IntPtr region_to_add);
	
	/// <summary>
	/// Returns nothing, so any effect of the call shows only through region itself, unlike
	/// IntersectRegion, which returns a pointer.
	/// </summary>
	public static void AddRegion(IntPtr region, IntPtr regionToAdd)
	{
		gtk_source_region_add_region(region, regionToAdd);
	}
	
	[DllImport("GtkSource")]
	private static extern void gtk_source_region_add_subregion(IntPtr region, Gtk.Internal.TextIterHandle start, Gtk.Internal.TextIterHandle end);
	
	public static void AddSubregion(IntPtr region, Gtk.Internal.TextIterHandle start, Gtk.Internal.TextIterHandle end)
	{
		gtk_source_region_add_subregion(region, start, end);
	}
	
	[DllImport("GtkSource")]
	private static extern bool gtk_source_region_get_bounds(IntPtr region, Gtk.Internal.TextIterHandle start, Gtk.Internal.TextIterHandle end);
	
	/// <summary>
	/// start and end are handles to iterator memory the caller allocates; only their addresses
	/// reach the native call, so both must stay valid until it returns.
	/// </summary>
	public static bool GetBounds(IntPtr region, Gtk.Internal.TextIterHandle start, Gtk.Internal.TextIterHandle end)
	{
		return gtk_source_region_get_bounds(region, start, end);
	}
	
	[DllImport("GtkSource")]
	private static extern IntPtr gtk_source_region_get_buffer(IntPtr region);
	
	public static IntPtr GetBuffer(IntPtr region)
	{
		return gtk_source_region_get_buffer(region);
	}
	
	[DllImport("GtkSource")]
	private static extern void gtk_source_region_get_start_region_iter(IntPtr region, GtkSource.Internal.RegionIterOwnedHandle iter);
	
	/// <summary>
	/// iter must already hold allocated storage, for example from RegionIterOwnedHandle.Create,
	/// because only its address reaches the native call.
	/// </summary>
	public static void GetStartRegionIter(IntPtr region, GtkSource.Internal.RegionIterOwnedHandle iter)
	{
		gtk_source_region_get_start_region_iter(region, iter);
	}
	
	[DllImport("GtkSource")]
	private static extern IntPtr gtk_source_region_intersect_region(IntPtr region1, IntPtr region2);
	
	/// <summary>
	/// The returned pointer is not wrapped here; the caller decides which handle type, such as
	/// RegionHandle, takes it over.
	/// </summary>
	public static IntPtr IntersectRegion(IntPtr region1, IntPtr region2)
	{
		return gtk_source_region_intersect_region(region1, region2);
	}
	
	[DllImport("GtkSource")]
	private static extern IntPtr gtk_source_region_intersect_subregion(IntPtr region, Gtk.Internal.TextIterHandle start, Gtk.Internal.TextIterHandle end);
	
	public static IntPtr IntersectSubregion(IntPtr region, Gtk.Internal.TextIterHandle start, Gtk.Internal.TextIterHandle end)
	{
		return gtk_source_region_intersect_subregion(region, start, end);
	}
	
	[DllImport("GtkSource")]
	private static extern bool gtk_source_region_is_empty(IntPtr region);
	
	public static bool IsEmpty(IntPtr region)
	{
		return gtk_source_region_is_empty(region);
	}
	
	[DllImport("GtkSource")]
	private static extern void gtk_source_region_subtract_region(IntPtr region, IntPtr region_to_subtract);
	
	public static void SubtractRegion(IntPtr region, IntPtr regionToSubtract)
	{
		gtk_source_region_subtract_region(region, regionToSubtract);
	}
	
	[DllImport("GtkSource")]
	private static extern void gtk_source_region_subtract_subregion(IntPtr region, Gtk.Internal.TextIterHandle start, Gtk.Internal.TextIterHandle end);
	
	public static void SubtractSubregion(IntPtr region, Gtk.Internal.TextIterHandle start, Gtk.Internal.TextIterHandle end)
	{
		gtk_source_region_subtract_subregion(region, start, end);
	}
	
	[DllImport("GtkSource")]
	private static extern GLib.Internal.NullableUtf8StringOwnedHandle gtk_source_region_to_string(IntPtr region);
	
	/// <summary>
	/// Static with an IntPtr parameter, so it overloads object.ToString rather than overriding it;
	/// the result is typed as a nullable owned string handle.
	/// </summary>
	public static GLib.Internal.NullableUtf8StringOwnedHandle ToString(IntPtr region)
	{
		return gtk_source_region_to_string(region);
	}
	
	[DllImport("GtkSource")]
	private static extern IntPtr gtk_source_region_new(IntPtr buffer);
	
	/// <summary>
	/// buffer goes in as a raw pointer and the new region comes back as one, ready to be wrapped in
	/// a RegionHandle.
	/// </summary>
	public static IntPtr New(IntPtr buffer)
	{
		return gtk_source_region_new(buffer);
	}
	}
}
