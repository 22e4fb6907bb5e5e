/*
 * Declares P/Invoke bindings into the GtkSource library for a space drawer, passing the drawer as
 * a raw pointer. Matrix reads go through a private import whose result GetMatrix sinks before
 * handing it out.
 */
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	public class SpaceDrawer {
		[DllImport ("GtkSource", EntryPoint="gtk_source_space_drawer_get_type")]
		public static extern nuint GetGType();

		[DllImport ("GtkSource", EntryPoint="gtk_source_space_drawer_bind_matrix_setting")]
		public static extern void BindMatrixSetting(System.IntPtr drawer, System.IntPtr settings, GLib.Internal.NonNullableUtf8StringHandle key, Gio.SettingsBindFlags flags);

		/// <summary>
		/// Default bool marshalling is a four-byte integer, which matches the size of gboolean.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_space_drawer_get_enable_matrix")]
		public static extern bool GetEnableMatrix(System.IntPtr drawer);

		/// <summary>
		/// Kept private so callers only ever receive the matrix after it has been sunk.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_space_drawer_get_matrix")]
		static extern GLib.Internal.VariantOwnedHandle GetFloatingMatrix(System.IntPtr drawer);

		/// <summary>
		/// The native matrix comes back floating: sinking it gives the owned handle its reference.
		/// </summary>
		public static GLib.Internal.VariantOwnedHandle GetMatrix(System.IntPtr drawer)
		{
			var matrix = GetFloatingMatrix(drawer);
			GLib.Internal.Variant.RefSink(matrix);
			return matrix;
		}

		[DllImport ("GtkSource", EntryPoint="gtk_source_space_drawer_get_types_for_locations")]
		public static extern SpaceTypeFlags GetTypesForLocations(System.IntPtr drawer, SpaceLocationFlags locations);

		[DllImport ("GtkSource", EntryPoint="gtk_source_space_drawer_set_enable_matrix")]
		public static extern void SetEnableMatrix(System.IntPtr drawer, bool enableMatrix);

		[DllImport ("GtkSource", EntryPoint="gtk_source_space_drawer_set_matrix")]
		public static extern void SetMatrix(System.IntPtr drawer, GLib.Internal.VariantHandle matrix);

		/// <summary>
		/// Pairs with GetTypesForLocations: both relate space types to the given location flags.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_space_drawer_set_types_for_locations")]
		public static extern void SetTypesForLocations(System.IntPtr drawer, SpaceLocationFlags locations, SpaceTypeFlags types);

		/// <summary>
		/// Returns a raw pointer to the new drawer, which callers wrap themselves.
		/// </summary>
		[DllImport ("GtkSource", EntryPoint="gtk_source_space_drawer_new")]
		public static extern System.IntPtr New();
	}
}
