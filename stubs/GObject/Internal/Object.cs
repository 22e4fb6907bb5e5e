// Stand-in for the managed GObject runtime: the libgobject calls that create objects and count
// their references.
using System;
using System.Runtime.InteropServices;
using GLib.Internal;

namespace GObject.Internal
{
	public static class Object
	{
		[DllImport(Libs.GObject, EntryPoint = "g_object_new_with_properties")]
		static extern IntPtr NewWithPropertiesNative(nuint objectType, uint nProperties, IntPtr[] names, IntPtr values);

		[DllImport(Libs.GObject, EntryPoint = "g_type_class_ref")]
		static extern IntPtr TypeClassRef(nuint type);

		[DllImport(Libs.GObject, EntryPoint = "g_type_class_unref")]
		static extern void TypeClassUnref(IntPtr klass);

		[DllImport(Libs.GObject, EntryPoint = "g_object_ref")]
		public static extern IntPtr Ref(IntPtr obj);

		[DllImport(Libs.GObject, EntryPoint = "g_object_ref_sink")]
		public static extern IntPtr RefSink(IntPtr obj);

		[DllImport(Libs.GObject, EntryPoint = "g_object_unref")]
		public static extern void Unref(IntPtr obj);

		/// <summary>g_object_new_with_properties, each value converted to the type of its property.</summary>
		public static IntPtr NewWithProperties(Type objectType, ConstructArgument[] constructArguments)
		{
			var count = constructArguments.Length;
			var names = new IntPtr[count];
			var values = Value.AllocArray(count);
			var klass = TypeClassRef(objectType);
			try
			{
				for (var i = 0; i < count; i++)
				{
					var argument = constructArguments[i];
					names[i] = Utf8.Copy(argument.Name);
					var value = values + i * Value.Size;
					Value.Init(value, Value.PropertyType(klass, argument.Name));
					Value.Set(value, argument.Value);
				}
				return NewWithPropertiesNative(objectType, (uint) count, names, values);
			}
			finally
			{
				for (var i = 0; i < count; i++)
					GLib.Functions.Free(names[i]);
				Value.FreeArray(values, count);
				TypeClassUnref(klass);
			}
		}
	}

	public static class Functions
	{
		[DllImport(Libs.GObject, EntryPoint = "g_boxed_copy")]
		public static extern IntPtr BoxedCopy(Type boxedType, IntPtr srcBoxed);

		[DllImport(Libs.GObject, EntryPoint = "g_boxed_free")]
		public static extern void BoxedFree(Type boxedType, IntPtr boxed);
	}

	/// <summary>GObjectClass, 136 bytes on 64-bit.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 136)]
	public struct ObjectClassData
	{
		/// <summary>
		/// Only the GType at the start is declared, and the rest of the 136 bytes is padding. The
		/// runtime's generated struct instead declares every GObjectClass field, such as the
		/// property and constructor callbacks.
		/// </summary>
		public nuint GType;
	}

	/// <summary>GInitiallyUnownedClass, the same layout as GObjectClass.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct InitiallyUnownedClassData
	{
		public ObjectClassData ParentClass;
	}
}
