// Stand-in for the managed GObject runtime: a GValue and the conversions between GValues and
// managed values that properties, construct arguments and signal arguments go through.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using GLib.Internal;

namespace GObject
{
	public sealed unsafe class Value
	{
		internal const int Size = 24;
		const nuint TypeInterface = 2 << 2, TypeBoolean = 5 << 2, TypeInt = 6 << 2, TypeUInt = 7 << 2,
			TypeEnum = 12 << 2, TypeFlags = 13 << 2, TypeDouble = 15 << 2, TypeString = 16 << 2,
			TypeBoxed = 18 << 2, TypeObject = 20 << 2;

		[DllImport(Libs.GObject)] static extern IntPtr g_value_init(IntPtr value, nuint type);
		[DllImport(Libs.GObject)] static extern void g_value_copy(IntPtr src, IntPtr dest);
		[DllImport(Libs.GObject)] static extern void g_value_unset(IntPtr value);
		[DllImport(Libs.GObject)] static extern nuint g_type_fundamental(nuint type);
		[DllImport(Libs.GObject)] static extern int g_value_get_boolean(IntPtr value);
		[DllImport(Libs.GObject)] static extern void g_value_set_boolean(IntPtr value, int v);
		[DllImport(Libs.GObject)] static extern int g_value_get_int(IntPtr value);
		[DllImport(Libs.GObject)] static extern void g_value_set_int(IntPtr value, int v);
		[DllImport(Libs.GObject)] static extern uint g_value_get_uint(IntPtr value);
		[DllImport(Libs.GObject)] static extern void g_value_set_uint(IntPtr value, uint v);
		[DllImport(Libs.GObject)] static extern double g_value_get_double(IntPtr value);
		[DllImport(Libs.GObject)] static extern void g_value_set_double(IntPtr value, double v);
		[DllImport(Libs.GObject)] static extern int g_value_get_enum(IntPtr value);
		[DllImport(Libs.GObject)] static extern void g_value_set_enum(IntPtr value, int v);
		[DllImport(Libs.GObject)] static extern uint g_value_get_flags(IntPtr value);
		[DllImport(Libs.GObject)] static extern void g_value_set_flags(IntPtr value, uint v);
		[DllImport(Libs.GObject)] static extern IntPtr g_value_get_string(IntPtr value);
		[DllImport(Libs.GObject)] static extern void g_value_set_string(IntPtr value, NonNullableUtf8StringHandle v);
		[DllImport(Libs.GObject)] static extern IntPtr g_value_get_object(IntPtr value);
		[DllImport(Libs.GObject)] static extern void g_value_set_object(IntPtr value, IntPtr v);
		[DllImport(Libs.GObject)] static extern IntPtr g_value_get_boxed(IntPtr value);
		[DllImport(Libs.GObject)] static extern void g_value_set_boxed(IntPtr value, IntPtr v);
		[DllImport(Libs.GObject)] static extern IntPtr g_object_class_find_property(IntPtr klass, NonNullableUtf8StringHandle name);
		[DllImport(Libs.GObject)] static extern void g_object_get_property(IntPtr obj, NonNullableUtf8StringHandle name, IntPtr value);
		[DllImport(Libs.GObject)] static extern void g_object_set_property(IntPtr obj, NonNullableUtf8StringHandle name, IntPtr value);
		[DllImport(Libs.GLib)] static extern IntPtr g_malloc0(nuint size);

		readonly IntPtr ptr;

		/// <summary>A copy of a native GValue that lives as long as this object.</summary>
		internal Value(IntPtr source)
		{
			ptr = g_malloc0(Size);
			g_value_init(ptr, *(nuint*) source);
			g_value_copy(source, ptr);
		}

		~Value()
		{
			g_value_unset(ptr);
			GLib.Functions.Free(ptr);
		}

		internal object? Get(System.Type type) => Get(ptr, type);

		internal static IntPtr AllocArray(int count) => g_malloc0((nuint) (count * Size));

		internal static void FreeArray(IntPtr values, int count)
		{
			for (var i = 0; i < count; i++)
				if (*(nuint*) (values + i * Size) != 0)
					g_value_unset(values + i * Size);
			GLib.Functions.Free(values);
		}

		internal static void Init(IntPtr value, nuint type) => g_value_init(value, type);

		/// <summary>The value type of the named property, read from its GParamSpec; klass is a GObjectClass*.</summary>
		internal static nuint PropertyType(IntPtr klass, string name)
		{
			using var nameHandle = NonNullableUtf8StringOwnedHandle.Create(name);
			var pspec = g_object_class_find_property(klass, nameHandle);
			if (pspec == IntPtr.Zero)
				throw new ArgumentException($"The class has no property '{name}'");
			return *(nuint*) (pspec + 24);
		}

		/// <summary>Reads a property of obj through a GValue of the property's type; the class is the first field of the instance.</summary>
		internal static object? GetProperty(IntPtr obj, string name, System.Type type)
		{
			var value = AllocArray(1);
			try
			{
				Init(value, PropertyType(*(IntPtr*) obj, name));
				using var nameHandle = NonNullableUtf8StringOwnedHandle.Create(name);
				g_object_get_property(obj, nameHandle, value);
				return Get(value, type);
			}
			finally
			{
				FreeArray(value, 1);
			}
		}

		internal static void SetProperty(IntPtr obj, string name, object? managed)
		{
			var value = AllocArray(1);
			try
			{
				Init(value, PropertyType(*(IntPtr*) obj, name));
				Set(value, managed);
				using var nameHandle = NonNullableUtf8StringOwnedHandle.Create(name);
				g_object_set_property(obj, nameHandle, value);
			}
			finally
			{
				FreeArray(value, 1);
			}
		}

		internal static object? Get(IntPtr value, System.Type type)
		{
			var gtype = *(nuint*) value;
			switch (g_type_fundamental(gtype))
			{
				case TypeBoolean: return g_value_get_boolean(value) != 0;
				case TypeInt: return Convert.ChangeType(g_value_get_int(value), type);
				case TypeUInt: return Convert.ChangeType(g_value_get_uint(value), type);
				case TypeDouble: return g_value_get_double(value);
				case TypeEnum: return Enum.ToObject(type, g_value_get_enum(value));
				case TypeFlags: return Enum.ToObject(type, g_value_get_flags(value));
				case TypeString: return Marshal.PtrToStringUTF8(g_value_get_string(value));
				case TypeObject:
				case TypeInterface:
					var obj = g_value_get_object(value);
					return obj == IntPtr.Zero ? null : Internal.InstanceWrapper.Wrap(type, obj, false);
				case TypeBoxed:
					var boxed = g_value_get_boxed(value);
					return boxed == IntPtr.Zero ? null : WrapBoxed(type, gtype, boxed);
				// Only booleans, 32-bit integers, doubles, enums, flags, strings, objects,
				// interfaces and boxed values are converted here, and Set below handles the same
				// list. Any other fundamental type, such as a 64-bit integer, a float or a
				// pointer, throws. The runtime's Value converts those as well.
				default:
					throw new NotSupportedException($"GValues of type {gtype} are not converted");
			}
		}

		internal static void Set(IntPtr value, object? managed)
		{
			switch (g_type_fundamental(*(nuint*) value))
			{
				case TypeBoolean: g_value_set_boolean(value, (bool) managed! ? 1 : 0); break;
				case TypeInt: g_value_set_int(value, Convert.ToInt32(managed)); break;
				case TypeUInt: g_value_set_uint(value, Convert.ToUInt32(managed)); break;
				case TypeDouble: g_value_set_double(value, Convert.ToDouble(managed)); break;
				case TypeEnum: g_value_set_enum(value, Convert.ToInt32(managed)); break;
				case TypeFlags: g_value_set_flags(value, Convert.ToUInt32(managed)); break;
				case TypeString:
					using (var text = NonNullableUtf8StringOwnedHandle.Create((string?) managed))
						g_value_set_string(value, text);
					break;
				case TypeObject:
				case TypeInterface:
					g_value_set_object(value, managed is null ? IntPtr.Zero : ((Object) managed).Handle.DangerousGetHandle());
					break;
				case TypeBoxed:
					g_value_set_boxed(value, managed is null ? IntPtr.Zero : BoxedHandle(managed).DangerousGetHandle());
					break;
				default:
					throw new NotSupportedException($"GValues of type {*(nuint*) value} are not converted");
			}
		}

		/// <summary>A boxed wrapper has a constructor taking an owned handle (a SafeHandle made from a pointer): it gets a copy.</summary>
		static object WrapBoxed(System.Type type, nuint gtype, IntPtr boxed)
		{
			foreach (var ctor in type.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
			{
				var parameters = ctor.GetParameters();
				if (parameters.Length != 1 || !typeof(SafeHandle).IsAssignableFrom(parameters[0].ParameterType))
					continue;
				var handle = Activator.CreateInstance(parameters[0].ParameterType, Internal.Functions.BoxedCopy(gtype, boxed));
				return ctor.Invoke(new[] { handle });
			}
			throw new NotSupportedException($"{type} has no constructor from a handle");
		}

		static SafeHandle BoxedHandle(object managed)
			=> managed.GetType().GetProperty("Handle")?.GetValue(managed) as SafeHandle
				?? throw new NotSupportedException($"{managed.GetType()} has no handle");
	}
}
