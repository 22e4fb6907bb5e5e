/*
 * Declares the native calls for loading a file into a source buffer. A loader is built from a
 * buffer and a file, optionally with an input stream, and then exposes what it detected: encoding,
 * newline type and compression. Loading runs asynchronously, with an optional progress callback,
 * and is completed through a paired finish call.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using Gtk;
using GtkSource;

namespace GtkSource.Internal {
	public class FileLoader {
		[DllImport("GtkSource", EntryPoint = "gtk_source_file_loader_get_type")]
		public static extern nuint GetGType ();



		[DllImport("GtkSource", EntryPoint = "gtk_source_file_loader_get_buffer")]
		public static extern IntPtr GetBuffer (IntPtr loader);


		[DllImport("GtkSource", EntryPoint = "gtk_source_file_loader_get_compression_type")]
		public static extern CompressionType GetCompressionType (IntPtr loader);


		/// <summary>
		/// The detected encoding comes back unowned, so copy it to keep it.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_file_loader_get_encoding")]
		public static extern EncodingUnownedHandle GetEncoding (IntPtr loader);


		[DllImport("GtkSource", EntryPoint = "gtk_source_file_loader_get_file")]
		public static extern IntPtr GetFile (IntPtr loader);


		[DllImport("GtkSource", EntryPoint = "gtk_source_file_loader_get_input_stream")]
		public static extern IntPtr GetInputStream (IntPtr loader);


		[DllImport("GtkSource", EntryPoint = "gtk_source_file_loader_get_location")]
		public static extern IntPtr GetLocation (IntPtr loader);


		[DllImport("GtkSource", EntryPoint = "gtk_source_file_loader_get_newline_type")]
		public static extern NewlineType GetNewlineType (IntPtr loader);


		/// <summary>
		/// Two callbacks are involved: the progress callback, whose data is released through
		/// progressCallbackNotify, and the ready callback, which receives userData once loading
		/// ends.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_file_loader_load_async")]
		public static extern void LoadAsync (IntPtr loader, int ioPriority, IntPtr cancellable, Gio.Internal.FileProgressCallback progressCallback, IntPtr progressCallbackData, GLib.Internal.DestroyNotify progressCallbackNotify, Gio.Internal.AsyncReadyCallback callback, IntPtr userData);


		/// <summary>
		/// Call this with the result pointer handed to the ready callback; a false return comes
		/// with the failure in the error handle.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_file_loader_load_finish")]
		public static extern bool LoadFinish (IntPtr loader, IntPtr result, out GLib.Internal.ErrorOwnedHandle error);


		/// <summary>
		/// The candidate encodings are passed as a GLib singly linked list handle.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_file_loader_set_candidate_encodings")]
		public static extern void SetCandidateEncodings (IntPtr loader, GLib.Internal.SListHandle candidateEncodings);




		[DllImport("GtkSource", EntryPoint = "gtk_source_file_loader_new")]
		public static extern IntPtr New (IntPtr buffer, IntPtr file);


		/// <summary>
		/// Reads from the given stream instead of opening the file's location.
		/// </summary>
		[DllImport("GtkSource", EntryPoint = "gtk_source_file_loader_new_from_stream")]
		public static extern IntPtr NewFromStream (IntPtr buffer, IntPtr file, IntPtr stream);
	}
}
