/*
 * Binds the native pixbuf gutter renderer, which draws an image per line from a GIcon, icon name,
 * paintable or pixbuf. Each call takes the raw renderer pointer and passes images as plain IntPtr.
 * Reference counting of those objects is therefore left to the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	/// <summary>
	/// Raw entry points for gtk_source_gutter_renderer_pixbuf_*. The getters return pointers the
	/// renderer keeps; NULL when the renderer shows something else.
	/// </summary>
	public class GutterRendererPixbuf {
		/// <summary>
		/// Registered type id, used to match native instances to the managed wrapper type.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_gutter_renderer_pixbuf_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Returns a new renderer with a floating reference.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_gutter_renderer_pixbuf_new")]
		public static extern IntPtr New();

		/// <summary>
		/// GetGicon, GetPaintable and GetPixbuf add no reference to what they return, so a caller
		/// must take one before holding the object.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_gutter_renderer_pixbuf_get_gicon")]
		public static extern IntPtr GetGicon(IntPtr renderer);

		/// <summary>
		/// Comes back as an unowned, nullable string, which is read but not freed.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_gutter_renderer_pixbuf_get_icon_name")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetIconName(IntPtr renderer);

		[DllImport ("GtkSource", EntryPoint="gtk_source_gutter_renderer_pixbuf_get_paintable")]
		public static extern IntPtr GetPaintable(IntPtr renderer);

		[DllImport ("GtkSource", EntryPoint="gtk_source_gutter_renderer_pixbuf_get_pixbuf")]
		public static extern IntPtr GetPixbuf(IntPtr renderer);

		/// <summary>
		/// Adds a paintable drawn on top of the current image rather than replacing it.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_gutter_renderer_pixbuf_overlay_paintable")]
		public static extern void OverlayPaintable(IntPtr renderer, IntPtr paintable);

		[DllImport ("GtkSource", EntryPoint="gtk_source_gutter_renderer_pixbuf_set_gicon")]
		public static extern void SetGicon(IntPtr renderer, IntPtr icon);

		/// <summary>
		/// The nullable handle lets iconName be passed as NULL.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_gutter_renderer_pixbuf_set_icon_name")]
		public static extern void SetIconName(IntPtr renderer, GLib.Internal.NullableUtf8StringHandle iconName);

		[DllImport ("GtkSource", EntryPoint="gtk_source_gutter_renderer_pixbuf_set_paintable")]
		public static extern void SetPaintable(IntPtr renderer, IntPtr paintable);

		[DllImport ("GtkSource", EntryPoint="gtk_source_gutter_renderer_pixbuf_set_pixbuf")]
		public static extern void SetPixbuf(IntPtr renderer, IntPtr pixbuf);
	}
}
