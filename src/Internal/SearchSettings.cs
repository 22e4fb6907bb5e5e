/*
 * Exposes the native search-settings getters and setters as static methods, each forwarding a raw
 * settings pointer and at most one value unchanged. Each bool crosses with default P/Invoke
 * marshalling, which uses a four-byte value that matches gboolean. Pointers from New are what
 * SearchContext.New takes as settings.
 */
namespace GtkSource.Internal
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	public class SearchSettings 
	{
		/// <summary>
		/// Bound straight to the native symbol, so no wrapper method is needed.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_search_settings_get_type")]
		public static extern nuint GetGType();
	
	[DllImport("GtkSource")]
	private static extern bool gtk_source_search_settings_get_at_word_boundaries(IntPtr settings);
	
	public static bool GetAtWordBoundaries(IntPtr settings)
	{
		return gtk_source_search_settings_get_at_word_boundaries(settings);
	}
	
	[DllImport("GtkSource")]
	private static extern bool gtk_source_search_settings_get_case_sensitive(IntPtr settings);
	
	public static bool GetCaseSensitive(IntPtr settings)
	{
		return gtk_source_search_settings_get_case_sensitive(settings);
	}
	
	[DllImport("GtkSource")]
	private static extern bool gtk_source_search_settings_get_regex_enabled(IntPtr settings);
	
	public static bool GetRegexEnabled(IntPtr settings)
	{
		return gtk_source_search_settings_get_regex_enabled(settings);
	}
	
	[DllImport("GtkSource")]
	private static extern GLib.Internal.NullableUtf8StringUnownedHandle gtk_source_search_settings_get_search_text(IntPtr settings);
	
	/// <summary>
	/// The result is typed as an unowned nullable handle, unlike the owned handle that
	/// Region.ToString returns, so this wrapper does not take charge of freeing the string.
	/// </summary>
	public static GLib.Internal.NullableUtf8StringUnownedHandle GetSearchText(IntPtr settings)
	{
		return gtk_source_search_settings_get_search_text(settings);
	}
	
	[DllImport("GtkSource")]
	private static extern bool gtk_source_search_settings_get_visible_only(IntPtr settings);
	
	/// <summary>
	/// Marked for 5.12. DllImport resolves the symbol at the first call, so against an older native
	/// library that lacks the symbol, the call fails with EntryPointNotFoundException rather than
	/// at load time.
	/// </summary>
	[VersionAttribute("5.12")]
	public static bool GetVisibleOnly(IntPtr settings)
	{
		return gtk_source_search_settings_get_visible_only(settings);
	}
	
	[DllImport("GtkSource")]
	private static extern bool gtk_source_search_settings_get_wrap_around(IntPtr settings);
	
	public static bool GetWrapAround(IntPtr settings)
	{
		return gtk_source_search_settings_get_wrap_around(settings);
	}
	
	[DllImport("GtkSource")]
	private static extern void gtk_source_search_settings_set_at_word_boundaries(IntPtr settings, bool at_word_boundaries);
	
	public static void SetAtWordBoundaries(IntPtr settings, bool atWordBoundaries)
	{
		gtk_source_search_settings_set_at_word_boundaries(settings, atWordBoundaries);
	}
	
	[DllImport("GtkSource")]
	private static extern void gtk_source_search_settings_set_case_sensitive(IntPtr settings, bool case_sensitive);
	
	public static void SetCaseSensitive(IntPtr settings, bool caseSensitive)
	{
		gtk_source_search_settings_set_case_sensitive(settings, caseSensitive);
	}
	
	[DllImport("GtkSource")]
	private static extern void gtk_source_search_settings_set_regex_enabled(IntPtr settings, bool regex_enabled);
	
	public static void SetRegexEnabled(IntPtr settings, bool regexEnabled)
	{
		gtk_source_search_settings_set_regex_enabled(settings, regexEnabled);
	}
	
	[DllImport("GtkSource")]
	private static extern void gtk_source_search_settings_set_search_text(IntPtr settings, GLib.Internal.NullableUtf8StringHandle search_text);
	
	/// <summary>
	/// Takes a nullable string handle, so it can pass an absent search text as well as a string.
	/// </summary>
	public static void SetSearchText(IntPtr settings, GLib.Internal.NullableUtf8StringHandle searchText)
	{
		gtk_source_search_settings_set_search_text(settings, searchText);
	}
	
	[DllImport("GtkSource")]
	private static extern void gtk_source_search_settings_set_visible_only(IntPtr settings, bool visible_only);
	
	/// <summary>
	/// Carries the same 5.12 mark, and the same first-call symbol lookup, as GetVisibleOnly.
	/// </summary>
	[VersionAttribute("5.12")]
	public static void SetVisibleOnly(IntPtr settings, bool visibleOnly)
	{
		gtk_source_search_settings_set_visible_only(settings, visibleOnly);
	}
	
	[DllImport("GtkSource")]
	private static extern void gtk_source_search_settings_set_wrap_around(IntPtr settings, bool wrap_around);
	
	public static void SetWrapAround(IntPtr settings, bool wrapAround)
	{
		gtk_source_search_settings_set_wrap_around(settings, wrapAround);
	}
	
	[DllImport("GtkSource")]
	private static extern IntPtr gtk_source_search_settings_new();
	
	/// <summary>
	/// Returns the new settings pointer unwrapped; the caller chooses which handle takes it over.
	/// </summary>
	public static IntPtr New()
	{
		return gtk_source_search_settings_new();
	}
	}
}
