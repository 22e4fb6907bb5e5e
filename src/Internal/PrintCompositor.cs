/*
 * Declares P/Invoke entry points for the GtkSource print compositor functions. Every method except
 * GetGType, New and NewFromView takes the native compositor pointer first. Getters return values
 * by plain marshaling, except the font name getters, which return an owned UTF-8 string handle
 * that frees the native string. Setters take nullable or non-nullable string handles that marshal
 * managed strings as UTF-8. C# bool parameters and returns use default 4-byte marshaling, which
 * matches the int-sized gboolean.
 */
namespace GtkSource.Internal {
	using System;
	using System.Runtime.InteropServices;

	public class PrintCompositor
	{
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_get_type")]
		public static extern nuint GetGType();

		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_draw_page")]
		public static extern void DrawPage(IntPtr compositor, IntPtr context, int pageNr);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_get_body_font_name")]
		public static extern GLib.Internal.NonNullableUtf8StringOwnedHandle GetBodyFontName(IntPtr compositor);

		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_get_bottom_margin")]
		public static extern double GetBottomMargin(IntPtr compositor, Gtk.Unit unit);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_get_buffer")]
		public static extern IntPtr GetBuffer(IntPtr compositor);

		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_get_footer_font_name")]
		public static extern GLib.Internal.NonNullableUtf8StringOwnedHandle GetFooterFontName(IntPtr compositor);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_get_header_font_name")]
		public static extern GLib.Internal.NonNullableUtf8StringOwnedHandle GetHeaderFontName(IntPtr compositor);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_get_highlight_syntax")]
		public static extern bool GetHighlightSyntax(IntPtr compositor);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_get_left_margin")]
		public static extern double GetLeftMargin(IntPtr compositor, Gtk.Unit unit);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_get_line_numbers_font_name")]
		public static extern GLib.Internal.NonNullableUtf8StringOwnedHandle GetLineNumbersFontName(IntPtr compositor);

		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_get_n_pages")]
		public static extern int GetNPages(IntPtr compositor);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_get_pagination_progress")]
		public static extern double GetPaginationProgress(IntPtr compositor);

		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_get_print_footer")]
		public static extern bool GetPrintFooter(IntPtr compositor);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_get_print_header")]
		public static extern bool GetPrintHeader(IntPtr compositor);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_get_print_line_numbers")]
		public static extern uint GetPrintLineNumbers(IntPtr compositor);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_get_right_margin")]
		public static extern double GetRightMargin(IntPtr compositor, Gtk.Unit unit);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_get_tab_width")]
		public static extern uint GetTabWidth(IntPtr compositor);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_get_top_margin")]
		public static extern double GetTopMargin(IntPtr compositor, Gtk.Unit unit);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_get_wrap_mode")]
		public static extern Gtk.WrapMode GetWrapMode(IntPtr compositor);

		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_ignore_tag")]
		[Version("5.2")]
		public static extern void IgnoreTag(IntPtr compositor, IntPtr tag);

		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_paginate")]
		public static extern bool Paginate(IntPtr compositor, IntPtr context);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_set_body_font_name")]
		public static extern void SetBodyFontName(IntPtr compositor, GLib.Internal.NonNullableUtf8StringHandle fontName);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_set_bottom_margin")]
		public static extern void SetBottomMargin(IntPtr compositor, double margin, Gtk.Unit unit);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_set_footer_font_name")]
		public static extern void SetFooterFontName(IntPtr compositor, GLib.Internal.NullableUtf8StringHandle fontName);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_set_footer_format")]
		public static extern void SetFooterFormat(IntPtr compositor, bool separator, GLib.Internal.NullableUtf8StringHandle left, GLib.Internal.NullableUtf8StringHandle center, GLib.Internal.NullableUtf8StringHandle right);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_set_header_font_name")]
		public static extern void SetHeaderFontName(IntPtr compositor, GLib.Internal.NullableUtf8StringHandle fontName);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_set_header_format")]
		public static extern void SetHeaderFormat(IntPtr compositor, bool separator, GLib.Internal.NullableUtf8StringHandle left, GLib.Internal.NullableUtf8StringHandle center, GLib.Internal.NullableUtf8StringHandle right);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_set_highlight_syntax")]
		public static extern void SetHighlightSyntax(IntPtr compositor, bool highlight);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_set_left_margin")]
		public static extern void SetLeftMargin(IntPtr compositor, double margin, Gtk.Unit unit);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_set_line_numbers_font_name")]
		public static extern void SetLineNumbersFontName(IntPtr compositor, GLib.Internal.NullableUtf8StringHandle fontName);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_set_print_footer")]
		public static extern void SetPrintFooter(IntPtr compositor, bool print);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_set_print_header")]
		public static extern void SetPrintHeader(IntPtr compositor, bool print);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_set_print_line_numbers")]
		public static extern void SetPrintLineNumbers(IntPtr compositor, uint interval);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_set_right_margin")]
		public static extern void SetRightMargin(IntPtr compositor, double margin, Gtk.Unit unit);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_set_tab_width")]
		public static extern void SetTabWidth(IntPtr compositor, uint width);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_set_top_margin")]
		public static extern void SetTopMargin(IntPtr compositor, double margin, Gtk.Unit unit);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_set_wrap_mode")]
		public static extern void SetWrapMode(IntPtr compositor, Gtk.WrapMode wrapMode);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_new")]
		public static extern IntPtr New(IntPtr buffer);
	
		[DllImport("GtkSource", EntryPoint = "gtk_source_print_compositor_new_from_view")]
		public static extern IntPtr NewFromView(IntPtr view);

	}
}
