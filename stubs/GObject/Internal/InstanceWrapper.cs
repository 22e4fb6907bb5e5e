// Stand-in for the managed GObject runtime: turns a native instance pointer into its wrapper,
// reusing the recorded wrapper when there is one. A new wrapper is of the most derived managed
// class known for the instance's GType; interfaces otherwise go through their Helper class.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using GLib.Internal;

namespace GObject.Internal
{
	public static unsafe class InstanceWrapper
	{
		static readonly ConcurrentDictionary<System.Type, Func<IntPtr, bool, object>> Factories = new();
		static Dictionary<nuint, System.Type>? classes;

		[DllImport(Libs.GObject)] static extern nuint g_type_parent(nuint type);

		public static T WrapHandle<T>(IntPtr handle, bool ownsHandle) => (T) Wrap(typeof(T), handle, ownsHandle);

		public static T? WrapNullableHandle<T>(IntPtr handle, bool ownsHandle) where T : class
			=> handle == IntPtr.Zero ? null : WrapHandle<T>(handle, ownsHandle);

		/// <summary>The factories' Create methods ignore ownsHandle, so a handed-in reference is dropped here.</summary>
		internal static object Wrap(System.Type type, IntPtr handle, bool ownsHandle)
		{
			if (handle == IntPtr.Zero)
				throw new ArgumentNullException(nameof(handle), $"Cannot wrap a null pointer as {type.Name}");

			InstanceCache.ReleasePending();
			var result = InstanceCache.TryGet(handle, out var recorded) && type.IsInstanceOfType(recorded)
				? recorded!
				: Factories.GetOrAdd(ClassFor(type, handle), MakeFactory)(handle, ownsHandle);
			if (ownsHandle)
				Object.Unref(handle);
			return result;
		}

		/// <summary>Walks the instance's GType and its parents (G_TYPE_FROM_INSTANCE is the first field of its class).</summary>
		static System.Type ClassFor(System.Type requested, IntPtr instance)
		{
			classes ??= FindClasses();
			for (var gtype = **(nuint**) instance; gtype != 0; gtype = g_type_parent(gtype))
				if (classes.TryGetValue(gtype, out var type) && requested.IsAssignableFrom(type))
					return type;
			if (requested.IsInterface)
				return requested.Assembly.GetType(requested.FullName + "Helper") ?? throw new NotSupportedException($"No helper class for {requested}");
			return requested;
		}

		/// <summary>The wrapper classes of loaded binding assemblies, by the GType they stand for.</summary>
		static Dictionary<nuint, System.Type> FindClasses()
		{
			var result = new Dictionary<nuint, System.Type>();
			var runtime = typeof(GObject.Object).Assembly;
			var assemblies = AppDomain.CurrentDomain.GetAssemblies()
				.Where(a => a == runtime || a.GetReferencedAssemblies().Any(r => r.Name == runtime.GetName().Name));
			var getGType = typeof(InstanceWrapper).GetMethod(nameof(GetGType), BindingFlags.NonPublic | BindingFlags.Static)!;
			foreach (var type in assemblies.SelectMany(a => a.GetTypes()))
			{
				if (!type.IsClass || type.IsAbstract || type.ContainsGenericParameters
					|| !typeof(InstanceFactory).IsAssignableFrom(type) || !typeof(GTypeProvider).IsAssignableFrom(type))
					continue;
				try
				{
					result.TryAdd((nuint) getGType.MakeGenericMethod(type).Invoke(null, null)!, type);
				}
				catch (TargetInvocationException)
				{
					// The native library lacks this type.
				}
			}
			return result;
		}

		static nuint GetGType<T>() where T : GTypeProvider => T.GetGType();

		static Func<IntPtr, bool, object> MakeFactory(System.Type type)
		{
			var create = typeof(InstanceWrapper).GetMethod(nameof(Create), BindingFlags.NonPublic | BindingFlags.Static)!.MakeGenericMethod(type);
			return create.CreateDelegate<Func<IntPtr, bool, object>>();
		}

		static object Create<T>(IntPtr ptr, bool ownsHandle) where T : InstanceFactory => T.Create(ptr, ownsHandle);
	}
}
