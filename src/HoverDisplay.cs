/*
 * Wraps a native widget whose children can be prepended, appended, inserted after a sibling or
 * removed. The accessibility and buildable methods forward straight to the native object's handle.
 * A managed instance comes from one of three routes: NewWithProperties through CreateInstance, the
 * obsolete constructor through CreateLegacy's Setup delegate, or InstanceFactory.Create when an
 * existing pointer is handed in. The first two add a toggle reference and then sink and drop the
 * widget's initial reference. After that, the toggle reference is what keeps the native object
 * alive.
 */
#nullable enable
using static GObject.Internal.InstanceCache;
using System.Collections.Generic;
using System;

namespace GtkSource
{
	/// <summary>
	/// <para>Display for [class@SourceView.HoverContext] information.</para>
	/// 
	/// <para><code>
	/// hoverdisplay
	/// ╰── gtkscrolledwindow.hover-display-scrolledwindow
	///     ╰── gtkviewport
	///         ╰── gtkbox
	/// </code>.</para>
	/// </summary>
	[GObject.HandleAttribute<Internal.HoverDisplayHandle>]
	public class HoverDisplay : Gtk.Widget, GObject.GTypeProvider, GObject.InstanceFactory, Gtk.Accessible, Gtk.Buildable, Gtk.ConstraintTarget
	{
		protected internal HoverDisplay(Internal.HoverDisplayHandle handle) : base(handle)
		{
		}

		[Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
		public HoverDisplay(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
		{
		}

		[Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
		protected HoverDisplay(GObject.CreationData data) : base(data)
		{
		}

		/// <summary>
		/// Create a new <c>HoverDisplay</c> with the specified properties.
		/// </summary>
		public new static HoverDisplay NewWithProperties(GObject.ConstructArgument[] constructArguments)
		{
			// GetGType makes the native side build this widget type, and CreateInstance then takes
			// over the single reference that NewWithProperties returns.
			return CreateInstance(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments));
		}
	
		/// <summary>
		/// Wraps an existing native handle in an instance of this type.
		/// </summary>
		public static new HoverDisplay NewFromPointer(IntPtr ptr, bool ownsHandle)
		{
			return GObject.Internal.InstanceWrapper.WrapHandle<HoverDisplay>(ptr, ownsHandle);
		}

		private static HoverDisplay CreateInstance(IntPtr ptr)
		{
			var wrapped = new HoverDisplay(new Internal.HoverDisplayHandle(ptr));
			AddToggleRef(wrapped);
			// RefSink turns the fresh widget's floating reference into a normal one, and Unref
			// releases it. AddToggleRef has to run first, or this Unref would drop the last
			// reference and free the object under the new wrapper.
			GObject.Internal.Object.RefSink(ptr);
			GObject.Internal.Object.Unref(ptr);

			return wrapped;
		}

		private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
		{
			var handle = new Internal.HoverDisplayHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));
			// The native object exists as soon as this runs, but the reference work waits for
			// Setup. Setup receives the constructed wrapper and repeats CreateInstance's order of
			// toggle reference, sink and unref.
			return new GObject.CreationData
			{
				Handle = handle,
				Setup = obj =>{
					AddToggleRef(obj);
					var ptr = obj.Handle.DangerousGetHandle();
					GObject.Internal.Object.RefSink(ptr);
					GObject.Internal.Object.Unref(ptr);
				}
			};
		}
		/// <summary>
		/// Gets the GType for this type.
		/// </summary>
		public static new GObject.Type GetGType() => Internal.HoverDisplay.GetGType();

		static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
		{
			// Unlike CreateInstance, this path does no sink or unref. The pointer comes from
			// outside, and only a toggle reference is added to the count it arrives with.
			var wrapped = new HoverDisplay(new Internal.HoverDisplayHandle(ptr));
			AddToggleRef(wrapped);

			return wrapped;
		}
		[GLib.Version("4.14")]
		public unsafe void Announce(string message, Gtk.AccessibleAnnouncementPriority priority)
		{
			// The native UTF-8 string is disposed when the method returns, so it is valid only for
			// the duration of the Announce call below.
			using var message_Native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(message);

			Gtk.Internal.Accessible.Announce(Handle.DangerousGetHandle(), message_Native, priority);
		}

		[GLib.Version("4.22")]
		public unsafe string GetAccessibleId()
		{
			return Gtk.Internal.Accessible.GetAccessibleId(Handle.DangerousGetHandle()).ConvertToString();
		}

		[GLib.Version("4.10")]
		public unsafe Gtk.Accessible? GetAccessibleParent()
		{
			// A native null yields a null result instead of a wrapper. The true flag gives the
			// wrapper ownership of the returned reference, and the result is typed only as the
			// interface through AccessibleHelper.
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetAccessibleParent(Handle.DangerousGetHandle()), true);
		}

		public unsafe Gtk.AccessibleRole GetAccessibleRole()
		{
			return Gtk.Internal.Accessible.GetAccessibleRole(Handle.DangerousGetHandle());
		}

		[GLib.Version("4.10")]
		public unsafe Gtk.ATContext GetAtContext()
		{
			// The non-nullable wrap expects the native side to return a context, and the wrapper
			// takes ownership of that reference.
			return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.ATContext>(Gtk.Internal.Accessible.GetAtContext(Handle.DangerousGetHandle()), true);
		}

		[GLib.Version("4.10")]
		public unsafe bool GetBounds(out int x, out int y, out int width, out int height)
		{
			// The four out values are written directly by the native call, and the bool return
			// reports whether it produced bounds.
			return Gtk.Internal.Accessible.GetBounds(Handle.DangerousGetHandle(), out x, out y, out width, out height);
		}

		[GLib.Version("4.10")]
		public unsafe Gtk.Accessible? GetFirstAccessibleChild()
		{
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetFirstAccessibleChild(Handle.DangerousGetHandle()), true);
		}

		[GLib.Version("4.10")]
		public unsafe Gtk.Accessible? GetNextAccessibleSibling()
		{
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetNextAccessibleSibling(Handle.DangerousGetHandle()), true);
		}

		[GLib.Version("4.10")]
		public unsafe bool GetPlatformState(Gtk.AccessiblePlatformState state)
		{
			return Gtk.Internal.Accessible.GetPlatformState(Handle.DangerousGetHandle(), state);
		}

		public unsafe void ResetProperty(Gtk.AccessibleProperty property)
		{
			Gtk.Internal.Accessible.ResetProperty(Handle.DangerousGetHandle(), property);
		}

		public unsafe void ResetRelation(Gtk.AccessibleRelation relation)
		{
			Gtk.Internal.Accessible.ResetRelation(Handle.DangerousGetHandle(), relation);
		}

		public unsafe void ResetState(Gtk.AccessibleState state)
		{
			Gtk.Internal.Accessible.ResetState(Handle.DangerousGetHandle(), state);
		}

		[GLib.Version("4.10")]
		public unsafe void SetAccessibleParent(Gtk.Accessible parent, Gtk.Accessible? nextSibling)
		{
			// Each argument is cast to GObject.Object to reach its handle, so an implementation
			// that is not a GObject.Object throws InvalidCastException. A null nextSibling is sent
			// as IntPtr.Zero.
			var parent_Native = ((GObject.Object) parent).Handle.DangerousGetHandle();
			var nextSibling_Native = nextSibling == null ? IntPtr.Zero : ((GObject.Object) nextSibling).Handle.DangerousGetHandle();
			Gtk.Internal.Accessible.SetAccessibleParent(Handle.DangerousGetHandle(), parent_Native, nextSibling_Native);
		}

		[GLib.Version("4.10")]
		public unsafe void UpdateNextAccessibleSibling(Gtk.Accessible newSibling)
		{
			// The parameter is declared non-nullable, yet a null still maps to IntPtr.Zero instead
			// of throwing.
			var newSibling_Native = newSibling == null ? IntPtr.Zero : ((GObject.Object) newSibling).Handle.DangerousGetHandle();
			Gtk.Internal.Accessible.UpdateNextAccessibleSibling(Handle.DangerousGetHandle(), newSibling_Native);
		}

		[GLib.Version("4.18")]
		public unsafe void UpdatePlatformState(Gtk.AccessiblePlatformState state)
		{
			Gtk.Internal.Accessible.UpdatePlatformState(Handle.DangerousGetHandle(), state);
		}

		public unsafe string GetBuildableId()
		{
			return Gtk.Internal.Buildable.GetBuildableId(Handle.DangerousGetHandle()).ConvertToString();
		}

		public Gtk.AccessibleRole AccessibleRole
		{
			get{
				return Gtk.Internal.Accessible.GetAccessibleRole(Handle.DangerousGetHandle());
			}
			set{
				// Reading calls the native getter directly, while writing goes through the
				// property definition, so the two directions take different paths to the native
				// object.
				Gtk.Accessible.AccessibleRolePropertyDefinition.Set(this, value);
			}
		}

		/// <summary>
		/// <para>Adds the child at the end of the display.</para>
		/// </summary>
		public unsafe void Append(Gtk.Widget child)
		{
			// The child is passed by its native handle.
			Internal.HoverDisplay.Append(Handle.DangerousGetHandle(), child.Handle.DangerousGetHandle());
		}

		/// <summary>
		/// <para>Inserts the `child` after the `sibling` in the display.</para>
		/// </summary>
		public unsafe void InsertAfter(Gtk.Widget child, Gtk.Widget sibling)
		{
			// Argument order is child and then sibling. Swapping them would move the sibling after
			// the child instead.
			Internal.HoverDisplay.InsertAfter(Handle.DangerousGetHandle(), child.Handle.DangerousGetHandle(), sibling.Handle.DangerousGetHandle());
		}

		/// <summary>
		/// <para>Inserts the child at the start of the display.</para>
		/// </summary>
		public unsafe void Prepend(Gtk.Widget child)
		{
			Internal.HoverDisplay.Prepend(Handle.DangerousGetHandle(), child.Handle.DangerousGetHandle());
		}

		/// <summary>
		/// <para>Removes a child from the display.</para>
		/// </summary>
		public unsafe void Remove(Gtk.Widget child)
		{
			Internal.HoverDisplay.Remove(Handle.DangerousGetHandle(), child.Handle.DangerousGetHandle());
		}

	}
}
