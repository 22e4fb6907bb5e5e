namespace GtkSource.Internal {
	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Connects this assembly to its host: maps DllImport("GtkSource") to the native library.
	/// </summary>
	static class LibraryResolver {
		[ModuleInitializer]
		internal static void Register()
		{
			NativeLibrary.SetDllImportResolver(typeof(LibraryResolver).Assembly, Resolve);
		}

		static IntPtr Resolve(string name, Assembly assembly, DllImportSearchPath? searchPath)
		{
			return name == "GtkSource" ? NativeLibrary.Load("libgtksourceview-5.so.0") : IntPtr.Zero;
		}
	}
}
