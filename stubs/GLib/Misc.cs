// Stand-in for the managed GObject runtime: small GLib types (quark, version marker, unhandled
// exceptions, main-context iteration) over libglib.
using System;
using System.Runtime.InteropServices;
using GLib.Internal;

namespace GLib
{
	public readonly struct Quark
	{
		public uint Value { get; }
		public Quark(uint value) => Value = value;
		public static explicit operator Quark(uint value) => new Quark(value);
	}

	/// <summary>Marks a member that needs at least the given version of the native library.</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class VersionAttribute : Attribute
	{
		public VersionAttribute(string version) { }
	}

	public static class UnhandledException
	{
		/// <summary>Reports an exception thrown by a managed callback that native code called.</summary>
		public static void Raise(Exception exception) => Console.Error.WriteLine("Unhandled exception in a callback: " + exception);
	}

	public static class MainContext
	{
		[DllImport(Libs.GLib, EntryPoint = "g_main_context_iteration")]
		static extern bool NativeIteration(IntPtr context, bool mayBlock);

		/// <summary>Runs one iteration of the default main context; true if a source was dispatched.</summary>
		public static bool Iteration(bool mayBlock)
		{
			GObject.Internal.InstanceCache.ReleasePending();
			return NativeIteration(IntPtr.Zero, mayBlock);
		}
	}
}
