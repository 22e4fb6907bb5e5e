/*
 * Declares the native calls for a source file object: construction, getters for its location,
 * encoding, newline and compression types, status checks, and setters. All of them take and return
 * raw object pointers, except the encoding getter, which returns an unowned encoding handle.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using Gtk;
using GtkSource;

namespace GtkSource.Internal {
	public class File {
		[DllImport("GtkSource", EntryPoint = "gtk_source_file_get_type")]
		public static extern nuint GetGType ();



		[DllImport("GtkSource", EntryPoint = "gtk_source_file_check_file_on_disk")]
		public static extern void CheckFileOnDisk (IntPtr file);


		[DllImport("GtkSource", EntryPoint = "gtk_source_file_get_compression_type")]
		public static extern CompressionType GetCompressionType (IntPtr file);


		/// <summary>
		/// The returned encoding is unowned; use OwnedCopy to keep it beyond the file's control.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_file_get_encoding")]
		public static extern EncodingUnownedHandle GetEncoding (IntPtr file);


		[DllImport("GtkSource", EntryPoint = "gtk_source_file_get_location")]
		public static extern IntPtr GetLocation (IntPtr file);


		[DllImport("GtkSource", EntryPoint = "gtk_source_file_get_newline_type")]
		public static extern NewlineType GetNewlineType (IntPtr file);


		/// <summary>
		/// Default bool marshaling reads a 4-byte value, which matches GLib's int-sized gboolean.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_file_is_deleted")]
		public static extern bool IsDeleted (IntPtr file);


		[DllImport("GtkSource", EntryPoint = "gtk_source_file_is_externally_modified")]
		public static extern bool IsExternallyModified (IntPtr file);


		[DllImport("GtkSource", EntryPoint = "gtk_source_file_is_local")]
		public static extern bool IsLocal (IntPtr file);


		[DllImport("GtkSource", EntryPoint = "gtk_source_file_is_readonly")]
		public static extern bool IsReadonly (IntPtr file);


		[DllImport("GtkSource", EntryPoint = "gtk_source_file_set_location")]
		public static extern void SetLocation (IntPtr file, IntPtr location);


		[DllImport("GtkSource", EntryPoint = "gtk_source_file_set_mount_operation_factory")]
		public static extern void SetMountOperationFactory (IntPtr file, MountOperationFactory callback, IntPtr userData, GLib.Internal.DestroyNotify notify);




		[DllImport("GtkSource", EntryPoint = "gtk_source_file_new")]
		public static extern IntPtr New ();
	}
}
