// Stand-in for the managed GObject runtime: turns a native instance pointer into its wrapper,
// reusing the recorded wrapper when there is one. Interfaces are wrapped through their Helper class.
using System;
using System.Collections.Concurrent;
using System.Reflection;

namespace GObject.Internal
{
	public static class InstanceWrapper
	{
		static readonly ConcurrentDictionary<System.Type, Func<IntPtr, bool, object>> Factories = new();

		public static T WrapHandle<T>(IntPtr handle, bool ownsHandle) => (T) Wrap(typeof(T), handle, ownsHandle);

		public static T? WrapNullableHandle<T>(IntPtr handle, bool ownsHandle) where T : class
			=> handle == IntPtr.Zero ? null : WrapHandle<T>(handle, ownsHandle);

		/// <summary>The factories' Create methods ignore ownsHandle, so a handed-in reference is dropped here.</summary>
		internal static object Wrap(System.Type type, IntPtr handle, bool ownsHandle)
		{
			if (handle == IntPtr.Zero)
				throw new ArgumentNullException(nameof(handle), $"Cannot wrap a null pointer as {type.Name}");

			InstanceCache.ReleasePending();
			if (type.IsInterface)
				type = type.Assembly.GetType(type.FullName + "Helper") ?? throw new NotSupportedException($"No helper class for {type}");

			var result = InstanceCache.TryGet(handle, out var recorded) && type.IsInstanceOfType(recorded)
				? recorded!
				: Factories.GetOrAdd(type, MakeFactory)(handle, ownsHandle);
			if (ownsHandle)
				Object.Unref(handle);
			return result;
		}

		static Func<IntPtr, bool, object> MakeFactory(System.Type type)
		{
			var create = typeof(InstanceWrapper).GetMethod(nameof(Create), BindingFlags.NonPublic | BindingFlags.Static)!.MakeGenericMethod(type);
			return create.CreateDelegate<Func<IntPtr, bool, object>>();
		}

		static object Create<T>(IntPtr ptr, bool ownsHandle) where T : InstanceFactory => T.Create(ptr, ownsHandle);
	}
}
