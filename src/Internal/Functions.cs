/*
 * Declares static extern bindings to library-wide GtkSource functions: setup and teardown, version
 * queries, encoding lookup, error quarks, the scheduler and search-text escaping. No managed logic
 * sits between caller and native code, so marshalling is fixed entirely by each declared parameter
 * and return type.
 */
namespace GtkSource.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw entry points for the library-wide functions behind GtkSource.Functions.
	/// </summary>
	public class Functions {
		/// <summary>
		/// True when the running library is the given major.minor.micro or newer.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_check_version")]
		public static extern bool CheckVersion(uint major, uint minor, uint micro);

		/// <summary>
		/// The encoding getters return unowned handles, so the wrapper borrows the native encoding
		/// rather than freeing it.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_encoding_get_current")]
		public static extern EncodingUnownedHandle EncodingGetCurrent();

		[DllImport("GtkSource", EntryPoint = "gtk_source_encoding_get_from_charset")]
		public static extern EncodingUnownedHandle EncodingGetFromCharset(GLib.Internal.NonNullableUtf8StringHandle charset);

		[DllImport("GtkSource", EntryPoint = "gtk_source_encoding_get_utf8")]
		public static extern EncodingUnownedHandle EncodingGetUtf8();

		/// <summary>
		/// These quarks identify the GError domains that loader and saver failures are reported
		/// under.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_file_loader_error_quark")]
		public static extern uint FileLoaderErrorQuark();

		[DllImport("GtkSource", EntryPoint = "gtk_source_file_saver_error_quark")]
		public static extern uint FileSaverErrorQuark();

		/// <summary>
		/// Counterpart of Init that tears down library-wide state.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_finalize")]
		public static extern void Finalize();

		/// <summary>
		/// The version getters report the library loaded at run time, not the one the bindings were
		/// built against.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_get_major_version")]
		public static extern uint GetMajorVersion();

		[DllImport("GtkSource", EntryPoint = "gtk_source_get_micro_version")]
		public static extern uint GetMicroVersion();

		[DllImport("GtkSource", EntryPoint = "gtk_source_get_minor_version")]
		public static extern uint GetMinorVersion();

		[DllImport("GtkSource", EntryPoint = "gtk_source_init")]
		public static extern void Init();

		/// <summary>
		/// Binds the _full form, so native code calls notify when it drops the callback.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_scheduler_add_full")]
		public static extern nuint SchedulerAdd(SchedulerCallback callback, IntPtr userData, GLib.Internal.DestroyNotify notify);

		/// <summary>
		/// Takes the id that SchedulerAdd returned.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_scheduler_remove")]
		public static extern void SchedulerRemove(nuint handlerId);

		/// <summary>
		/// Both utils functions borrow their input and return a newly allocated string in an owned
		/// handle, which the managed side frees.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_utils_escape_search_text")]
		public static extern GLib.Internal.NonNullableUtf8StringOwnedHandle UtilsEscapeSearchText(GLib.Internal.NonNullableUtf8StringHandle text);

		[DllImport("GtkSource", EntryPoint = "gtk_source_utils_unescape_search_text")]
		public static extern GLib.Internal.NonNullableUtf8StringOwnedHandle UtilsUnescapeSearchText(GLib.Internal.NonNullableUtf8StringHandle text);
	}
}
