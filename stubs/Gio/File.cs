// Stand-in for the managed GObject runtime: the GFile interface and its helper wrapper over
// libgio, made from a local path.
using System;
using System.Runtime.InteropServices;
using GLib.Internal;

namespace Gio
{
	public interface File : GObject.NativeObject
	{
		/// <summary>The local path of the file, or null when it has none.</summary>
		string? GetPath();
	}

	public sealed class FileHelper : GObject.Object, File, GObject.InstanceFactory
	{
		[DllImport(Libs.Gio)] static extern IntPtr g_file_new_for_path(NonNullableUtf8StringHandle path);
		[DllImport(Libs.Gio)] static extern NullableUtf8StringOwnedHandle g_file_get_path(IntPtr file);

		FileHelper(GObject.Internal.ObjectHandle handle) : base(handle) { }

		static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownsHandle)
		{
			var result = new FileHelper(new GObject.Internal.ObjectHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(result);
			return result;
		}

		/// <summary>A file for the path; the file need not exist.</summary>
		public static File NewForPath(string path)
		{
			using var pathHandle = NonNullableUtf8StringOwnedHandle.Create(path);
			return GObject.Internal.InstanceWrapper.WrapHandle<FileHelper>(g_file_new_for_path(pathHandle), true);
		}

		public string? GetPath()
		{
			using var path = g_file_get_path(Handle.DangerousGetHandle());
			return path.ConvertToString();
		}
	}
}
