/*
 * Declares static P/Invoke bindings for a native completion cell. Every call except the type query
 * takes the cell as a raw pointer first. The setters supply content as an icon, GIcon, paintable,
 * widget, markup, plain text or attributed text.
 */
namespace GtkSource.Internal {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.InteropServices;
	
	public class CompletionCell {
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_cell_get_type")]
		public static extern nuint GetGType();
		
		/// <summary>
		/// The column comes back as the CompletionColumn enum, marshalled through its underlying
		/// integer value.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_cell_get_column")]
		public static extern CompletionColumn GetColumn(IntPtr self);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_cell_get_widget")]
		public static extern IntPtr GetWidget(IntPtr self);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_cell_set_gicon")]
		public static extern void SetGicon(IntPtr self, IntPtr gicon);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_cell_set_icon_name")]
		public static extern void SetIconName(IntPtr self, GLib.Internal.NonNullableUtf8StringHandle iconName);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_cell_set_markup")]
		public static extern void SetMarkup(IntPtr self, GLib.Internal.NonNullableUtf8StringHandle markup);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_cell_set_paintable")]
		public static extern void SetPaintable(IntPtr self, IntPtr paintable);
		
		/// <summary>
		/// SetText takes a nullable string handle, so null may be passed. The markup, icon-name and
		/// attributed-text setters require non-null strings.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_cell_set_text")]
		public static extern void SetText(IntPtr self, GLib.Internal.NullableUtf8StringHandle text);
		
		/// <summary>
		/// The attribute list is passed as a plain AttrListHandle alongside the non-null text.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_cell_set_text_with_attributes")]
		public static extern void SetTextWithAttributes(IntPtr self, GLib.Internal.NonNullableUtf8StringHandle text, Pango.Internal.AttrListHandle attrs);
		
		[DllImport("GtkSource", EntryPoint = "gtk_source_completion_cell_set_widget")]
		public static extern void SetWidget(IntPtr self, IntPtr child);
	}
}
