// Stand-in for the managed GObject runtime: signals connected through a GClosure whose marshal
// copies the emitted values into SignalArgs.Args ([0] is the emitter) and calls the handler.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using GLib.Internal;

namespace GObject
{
	public delegate void SignalHandler<TSender>(TSender sender, EventArgs args);

	public delegate void SignalHandler<TSender, TArgs>(TSender sender, TArgs args) where TArgs : SignalArgs;

	public class SignalArgs : EventArgs
	{
		public Value[] Args { get; internal set; } = Array.Empty<Value>();

		public static T Extract<T>(Value value) => (T) value.Get(typeof(T))!;
	}

	public class Signal<TSender>
	{
		public string Name { get; }

		public Signal(string name, string managedName)
		{
			Name = name;
		}

		public void Connect(TSender sender, SignalHandler<TSender> handler, bool after = false)
			=> Internal.Closures.Connect(sender!, Name, handler, after, args => handler(SignalArgs.Extract<TSender>(args[0]), EventArgs.Empty));

		public void Disconnect(TSender sender, SignalHandler<TSender> handler) => Internal.Closures.Disconnect(sender!, Name, handler);
	}

	public class Signal<TSender, TArgs> where TArgs : SignalArgs, new()
	{
		public string Name { get; }

		public Signal(string name, string managedName)
		{
			Name = name;
		}

		public void Connect(TSender sender, SignalHandler<TSender, TArgs> handler, bool after = false)
			=> Internal.Closures.Connect(sender!, Name, handler, after, args => handler(SignalArgs.Extract<TSender>(args[0]), new TArgs { Args = args }));

		public void Disconnect(TSender sender, SignalHandler<TSender, TArgs> handler) => Internal.Closures.Disconnect(sender!, Name, handler);
	}
}

namespace GObject.Internal
{
	static unsafe class Closures
	{
		[DllImport(Libs.GObject)] static extern IntPtr g_closure_new_simple(uint sizeofClosure, IntPtr data);
		[DllImport(Libs.GObject)] static extern void g_closure_set_marshal(IntPtr closure, delegate* unmanaged[Cdecl]<IntPtr, IntPtr, uint, IntPtr, IntPtr, IntPtr, void> marshal);
		[DllImport(Libs.GObject)] static extern void g_closure_add_finalize_notifier(IntPtr closure, IntPtr data, delegate* unmanaged[Cdecl]<IntPtr, IntPtr, void> notify);
		[DllImport(Libs.GObject)] static extern nuint g_signal_connect_closure(IntPtr instance, NonNullableUtf8StringHandle detailedSignal, IntPtr closure, bool after);
		[DllImport(Libs.GObject)] static extern void g_signal_handler_disconnect(IntPtr instance, nuint handlerId);

		static readonly Dictionary<IntPtr, Action<Value[]>> Handlers = new();
		static readonly Dictionary<(IntPtr Instance, string Signal, Delegate Handler), nuint> Ids = new();

		public static void Connect(object sender, string signal, Delegate handler, bool after, Action<Value[]> invoke)
		{
			var instance = ((GObject.Object) sender).Handle.DangerousGetHandle();
			var closure = g_closure_new_simple(32, IntPtr.Zero);
			g_closure_set_marshal(closure, &Marshal);
			g_closure_add_finalize_notifier(closure, IntPtr.Zero, &Finalized);
			lock (Handlers)
				Handlers[closure] = invoke;
			using var name = NonNullableUtf8StringOwnedHandle.Create(signal);
			var id = g_signal_connect_closure(instance, name, closure, after);
			if (id == 0)
				throw new ArgumentException($"No signal '{signal}' on this object");
			lock (Handlers)
				Ids[(instance, signal, handler)] = id;
		}

		public static void Disconnect(object sender, string signal, Delegate handler)
		{
			var instance = ((GObject.Object) sender).Handle.DangerousGetHandle();
			nuint id;
			lock (Handlers)
				if (!Ids.Remove((instance, signal, handler), out id))
					return;
			g_signal_handler_disconnect(instance, id);
		}

		[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvCdecl) })]
		static void Marshal(IntPtr closure, IntPtr returnValue, uint count, IntPtr values, IntPtr hint, IntPtr data)
		{
			try
			{
				Action<Value[]>? invoke;
				lock (Handlers)
					Handlers.TryGetValue(closure, out invoke);
				var args = new Value[count];
				for (var i = 0; i < count; i++)
					args[i] = new Value(values + i * Value.Size);
				invoke?.Invoke(args);
			}
			catch (Exception e)
			{
				GLib.UnhandledException.Raise(e);
			}
		}

		[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvCdecl) })]
		static void Finalized(IntPtr data, IntPtr closure)
		{
			lock (Handlers)
				Handlers.Remove(closure);
		}
	}
}
