// Stand-in for the managed GObject runtime: records the wrapper of each native object through a
// toggle reference. While native code holds other references the wrapper is kept alive; when the
// toggle reference is the last one, the wrapper is only weakly held and may be collected.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using GLib.Internal;

namespace GObject.Internal
{
	public static unsafe class InstanceCache
	{
		sealed class Entry
		{
			public WeakReference<GObject.Object> Weak = null!;
			public GObject.Object? Strong;
			// The serial of the handle that owns the toggle reference; holding the handle itself
			// would keep it from ever being finalized.
			public long OwnerSerial;
		}

		static readonly Dictionary<IntPtr, Entry> Entries = new();
		static readonly ConcurrentQueue<(ObjectHandle Owner, IntPtr Ptr)> Pending = new();

		[DllImport(Libs.GObject, EntryPoint = "g_object_add_toggle_ref")]
		static extern void AddToggleRefNative(IntPtr obj, delegate* unmanaged[Cdecl]<IntPtr, IntPtr, int, void> notify, IntPtr data);

		[DllImport(Libs.GObject, EntryPoint = "g_object_remove_toggle_ref")]
		static extern void RemoveToggleRefNative(IntPtr obj, delegate* unmanaged[Cdecl]<IntPtr, IntPtr, int, void> notify, IntPtr data);

		/// <summary>Makes obj the wrapper of its pointer. A second wrapper of a pointer that already has a live one holds a plain reference.</summary>
		public static void AddToggleRef(GObject.Object obj)
		{
			ReleasePending();
			var ptr = obj.Handle.DangerousGetHandle();
			lock (Entries)
			{
				if (Entries.TryGetValue(ptr, out var entry))
				{
					if (entry.Weak.TryGetTarget(out var live) && live != obj)
					{
						Object.Ref(ptr);
						obj.Handle.Kind = ObjectHandle.Hold.Ref;
						return;
					}
					// The earlier wrapper is gone but its toggle reference is not yet released: adopt it.
				}
				else
				{
					AddToggleRefNative(ptr, &Toggled, IntPtr.Zero);
				}
				Entries[ptr] = new Entry { Weak = new WeakReference<GObject.Object>(obj), Strong = obj, OwnerSerial = obj.Handle.Serial };
				obj.Handle.Kind = ObjectHandle.Hold.Toggle;
			}
		}

		internal static bool TryGet(IntPtr ptr, out GObject.Object? obj)
		{
			lock (Entries)
			{
				obj = null;
				return Entries.TryGetValue(ptr, out var entry) && entry.Weak.TryGetTarget(out obj);
			}
		}

		internal static void QueueRelease(ObjectHandle owner, IntPtr ptr) => Pending.Enqueue((owner, ptr));

		/// <summary>Drops the references of wrappers that were disposed or collected.</summary>
		internal static void ReleasePending()
		{
			while (Pending.TryDequeue(out var item))
			{
				if (item.Owner.Kind == ObjectHandle.Hold.Ref)
				{
					Object.Unref(item.Ptr);
					continue;
				}
				if (item.Owner.Kind != ObjectHandle.Hold.Toggle)
					continue;
				lock (Entries)
				{
					if (!Entries.TryGetValue(item.Ptr, out var entry) || entry.OwnerSerial != item.Owner.Serial)
						continue;
					Entries.Remove(item.Ptr);
				}
				RemoveToggleRefNative(item.Ptr, &Toggled, IntPtr.Zero);
			}
		}

		[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvCdecl) })]
		static void Toggled(IntPtr data, IntPtr obj, int isLastRef)
		{
			lock (Entries)
			{
				if (!Entries.TryGetValue(obj, out var entry))
					return;
				entry.Strong = isLastRef != 0 ? null : entry.Weak.TryGetTarget(out var target) ? target : null;
			}
		}
	}
}
