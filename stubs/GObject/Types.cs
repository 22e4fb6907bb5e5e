// Stand-in for the managed GObject runtime: the GType value and the small contracts that
// wrapper classes implement (type provider, instance factory, handle attribute, construction data).
using System;

namespace GObject
{
	public readonly struct Type
	{
		public nuint Value { get; }
		public Type(nuint value) => Value = value;
		public static implicit operator Type(nuint value) => new Type(value);
		public static implicit operator nuint(Type type) => type.Value;
	}

	/// <summary>Implemented by wrappers whose GType can be asked without an instance.</summary>
	public interface GTypeProvider
	{
		static abstract Type GetGType();
	}

	/// <summary>Implemented by wrappers that can be made for an existing native pointer.</summary>
	public interface InstanceFactory
	{
		static abstract object Create(IntPtr ptr, bool ownsHandle);
	}

	/// <summary>Marks a managed type that stands for a native instance.</summary>
	public interface NativeObject
	{
	}

	/// <summary>Names the handle type that a wrapper class stores.</summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
	public sealed class HandleAttribute<THandle> : Attribute where THandle : Internal.ObjectHandle
	{
	}

	/// <summary>A construct property: its native name and the managed value to set.</summary>
	public sealed class ConstructArgument
	{
		public string Name { get; }
		public object? Value { get; }

		public ConstructArgument(string name, object? value)
		{
			Name = name;
			Value = value;
		}
	}

	/// <summary>What a legacy constructor hands to Object: the handle and the steps to run on the new wrapper.</summary>
	public sealed class CreationData
	{
		public Internal.ObjectHandle Handle { get; set; } = null!;
		public Action<Object>? Setup { get; set; }
	}
}
