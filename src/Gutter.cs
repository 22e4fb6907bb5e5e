using System;
using System.Collections.Generic;
using System.Linq;
using GLib.Internal;
using GObject.Internal;
using Gtk.Internal;

namespace GtkSource
{
	/// <summary>
	/// <para>
	/// A <see cref="Gutter" /> represents the sides of a <see cref="View" />, like line numbers, diff status etc.
	/// </para>
	/// </summary>
	[GObject.HandleAttribute<Internal.GutterHandle>]
	public partial class Gutter :
		Gtk.Widget,
		Gtk.Accessible,
		Gtk.Buildable,
		Gtk.ConstraintTarget,
		GObject.GTypeProvider,
		GObject.InstanceFactory
	{
		protected internal Gutter(Internal.GutterHandle handle) : base(handle)
		{
		}

		[Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
		public Gutter(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
		{
		}

		[Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
		protected Gutter(GObject.CreationData data) : base(data) { }

		public static new Gutter NewWithProperties(GObject.ConstructArgument[] constructArguments)
		{
			// Gutter derives from Gtk.Widget, so GObject returns the new native object with a
			// floating reference. CreateInstance turns that into a reference held by the toggle
			// reference.
			var raw = GObject.Internal.Object.NewWithProperties(Gutter.GetGType(), constructArguments);
			return CreateInstance(raw);
		}

		public static new Gutter NewFromPointer(nint ptr, bool ownsHandle)
		{
			return GObject.Internal.InstanceWrapper.WrapHandle<Gutter>(ptr, ownsHandle);
		}

		/// <summary>
		/// Takes over a freshly created native Gutter. The steps run in a fixed order: toggle
		/// reference, then sink, then unref.
		/// </summary>
		static Gutter CreateInstance(nint ptr)
		{
			var result = new Gutter(new Internal.GutterHandle(ptr));
			// The toggle reference must be added before the Unref below. Otherwise that Unref
			// could drop the last reference and free the object before the wrapper holds one.
			GObject.Internal.InstanceCache.AddToggleRef(result);
			// RefSink clears the floating flag without adding a reference. Without it the flag
			// would stay set, and a container that sinks the widget later would adopt this
			// reference as its own.
			GObject.Internal.Object.RefSink(ptr);
			// Drops the creation reference, so from here on the toggle reference alone keeps the
			// native object alive. Example count: 1 floating, 2 after AddToggleRef, still 2 but
			// not floating after RefSink, 1 after Unref.
			GObject.Internal.Object.Unref(ptr);

			return result;
		}

		/// <summary>
		/// The same sequence as CreateInstance, moved into Setup because the wrapper object does
		/// not exist yet while the base constructor argument is being built.
		/// </summary>
		static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
		{
			var handle = new Internal.GutterHandle(GObject.Internal.Object.NewWithProperties(Gutter.GetGType(), arguments));

			return new GObject.CreationData
			{
				Handle = handle,
				Setup = (GObject.Object obj) =>
				{
					GObject.Internal.InstanceCache.AddToggleRef(obj);
					var ptr = obj.Handle.DangerousGetHandle();
					GObject.Internal.Object.RefSink(ptr);
					GObject.Internal.Object.Unref(ptr);
				}
			};
		}

		public new static GObject.Type GetGType() => Internal.Gutter.GetGType();

		/// <summary>
		/// Factory path: adds the toggle reference but does no sinking and drops no reference,
		/// unlike CreateInstance.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
		{
			var result = new Gutter(new Internal.GutterHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(result);
			return result;
		}

		/// <summary>
		/// Requests that assistive technologies announce the given message.
		/// </summary>
		/// <param name="message">The announcement text</param>
		/// <param name="priority">The priority of the announcement</param>
		[Version("4.14")]
		public new void Announce(string message, Gtk.AccessibleAnnouncementPriority priority)
		{
			// The UTF-8 copy of message is freed when this method returns. The parameter is
			// non-nullable.
			using var message_NativeHandle = NonNullableUtf8StringOwnedHandle.Create(message);
			Gtk.Internal.Accessible.Announce(this.Handle.DangerousGetHandle(),message_NativeHandle,priority);
		}

		/// <summary>
		/// Queries the unique ID of the accessible.
		/// </summary>
		/// <returns>The ID of the accessible.</returns>
		[Version("4.22")]
		public new string GetAccessibleId()
		{
			var source = Gtk.Internal.Accessible.GetAccessibleId(this.Handle.DangerousGetHandle());
			return source.ConvertToString();
		}

		/// <summary>
		/// Queries the parent of the accessible.
		/// </summary>
		/// <returns>The parent of the accessible.</returns>
		[Version("4.10")]
		public new Gtk.Accessible GetAccessibleParent()
		{
			// true hands the reference returned by the native call to the wrapper.
			var result = GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetAccessibleParent(this.Handle.DangerousGetHandle()), true);
			return (Gtk.Accessible)result;
		}

		/// <summary>
		/// Retrieves the accessible role of an accessible.
		/// </summary>
		/// <returns>The accessible role of accessible</returns>
		public new Gtk.AccessibleRole GetAccessibleRole()
		{
			var result = Gtk.Internal.Accessible.GetAccessibleRole(this.Handle.DangerousGetHandle());
			return result;
		}

		/// <summary>
		/// Queries an accessible's assistive technology context.
		/// </summary>
		/// <returns>The AT context.</returns>
		[Version("4.10")]
		public new Gtk.ATContext GetAtContext()
		{
			// true hands the returned reference to the wrapper.
			var result = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.ATContext>(Gtk.Internal.Accessible.GetAtContext(this.Handle.DangerousGetHandle()), true);
			return (Gtk.ATContext)result;
		}

		/// <summary>
		/// Queries the coordinates and dimensions of this accessible
		/// </summary>
		/// <returns><c>true</c> if the bounds are valid</returns>
		/// <param name="x">The X coordinate of the top left corner.</param>
		/// <param name="y">The Y coordinate of the top left corner.</param>
		/// <param name="width">The bounding box&apos;s width.</param>
		/// <param name="height">The bounding box&apos;s height.</param>
		[Version("4.10")]
		public new bool GetBounds(out int x, out int y, out int width, out int height)
		{
			var result = Gtk.Internal.Accessible.GetBounds(this.Handle.DangerousGetHandle(),out x,out y,out width,out height);
			return result;
		}

		/// <summary>
		/// Retrieves the first accessible child of an accessible.
		/// </summary>
		/// <returns>The first accessible child</returns>
		[Version("4.10")]
		public new Gtk.Accessible GetFirstAccessibleChild()
		{
			var result = GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetFirstAccessibleChild(this.Handle.DangerousGetHandle()), true);
			return (Gtk.Accessible)result;
		}

		/// <summary>
		/// Queries the siblings of the accessible.
		/// </summary>
		/// <returns>The sibling of the accessible.</returns>
		[Version("4.10")]
		public new Gtk.Accessible GetNextAccessibleSibling()
		{
			var result = GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetNextAccessibleSibling(this.Handle.DangerousGetHandle()), true);
			return (Gtk.Accessible)result;
		}

		/// <summary>
		/// Queries a platform state, such as focus.
		/// </summary>
		/// <param name="state">platform state to query</param>
		/// <returns><c>true</c> if the accessible is in the queried platform state</returns>
		[Version("4.10")]
		public new bool GetPlatformState(Gtk.AccessiblePlatformState state)
		{
			var result = Gtk.Internal.Accessible.GetPlatformState(this.Handle.DangerousGetHandle(),state);
			return result;
		}

		/// <summary>
		/// Resets an accessible property to its default value.
		/// </summary>
		/// <param name="property">the property to reset</param>
		public new void ResetProperty(Gtk.AccessibleProperty property)
		{
			Gtk.Internal.Accessible.ResetProperty(this.Handle.DangerousGetHandle(),property);
		}

		/// <summary>
		/// Resets a relation to its default value.
		/// </summary>
		/// <param name="relation">the relation to reset</param>
		public new void ResetRelation(Gtk.AccessibleRelation relation)
		{
			Gtk.Internal.Accessible.ResetRelation(this.Handle.DangerousGetHandle(),relation);
		}

		/// <summary>
		/// Resets a state to its default value.
		/// </summary>
		/// <param name="state">the state to reset</param>
		public new void ResetState(Gtk.AccessibleState state)
		{
			Gtk.Internal.Accessible.ResetState(this.Handle.DangerousGetHandle(),state);
		}

		/// <summary>
		/// Sets the parent and sibling of an accessible object.
		/// <para>
		/// This function is meant to be used by accessible implementations that are
		/// not part of the widget hierarchy, but act as a logical bridge between
		/// widgets. For instance, if a widget creates an object to act as a group of
		/// radio buttons, the radio buttons themselves might be children of the group,
		/// but the group might not be a widget itself.
		/// </para>
		/// <para>
		/// This function should be called by accessible implementations only, after
		/// having reparented the accessible; calling this function and not changing
		/// the state of the accessible object will result in an inconsistent state
		/// that is left undefined.
		/// </para>
		/// </summary>
		/// <param name="parent">the parent accessible object</param>
		/// <param name="nextSibling">the sibling accessible object</param>
		[Version("4.10")]
		public new void SetAccessibleParent(Gtk.Accessible? parent,Gtk.Accessible? nextSibling)
		{
			// Interface arguments are cast to GObject.Object to reach their handle. A null
			// argument is passed as a native NULL (IntPtr.Zero).
			Gtk.Internal.Accessible.SetAccessibleParent(this.Handle.DangerousGetHandle(),((GObject.Object?) parent)?.Handle.DangerousGetHandle() ?? IntPtr.Zero,((GObject.Object?) nextSibling)?.Handle.DangerousGetHandle() ?? IntPtr.Zero);
		}

		/// <summary>
		/// Updates the next accessible sibling.
		/// <para>
		/// That might be useful when a new child of an accessible is added or removed
		/// and needs to be linked to an existing sibling. Calling this function is not
		/// enough; it is necessary to call <c>gtk_accessible_update_relation (accessible,
		/// GTK_ACCESSIBLE_RELATION_NEXT, next_sibling, NULL);</c> for the changes to be
		/// taken into account.
		/// </para>
		/// </summary>
		/// <param name="newSibling">the new next accessible sibling to set</param>
		[Version("4.10")]
		public new void UpdateNextAccessibleSibling(Gtk.Accessible? newSibling)
		{
			Gtk.Internal.Accessible.UpdateNextAccessibleSibling(this.Handle.DangerousGetHandle(),((GObject.Object?) newSibling)?.Handle.DangerousGetHandle() ?? IntPtr.Zero);
		}

		/// <summary>
		/// Updates a platform state, such as focus.
		/// <para>
		/// This function should be used by <c>GtkAccessible</c> implementations that
		/// have states that are not exposed as widget states in the <c>GtkWidget</c>
		/// base type.
		/// </para>
		/// </summary>
		/// <param name="state">state to update</param>
		[Version("4.18")]
		public new void UpdatePlatformState(Gtk.AccessiblePlatformState state)
		{
			Gtk.Internal.Accessible.UpdatePlatformState(this.Handle.DangerousGetHandle(),state);
		}

		/// <summary>
		/// Get the buildable ID of buildable
		/// </summary>
		/// <returns>
		/// <para>
		/// The ID of this object, or <c>null</c>
		/// </para>
		/// </returns>
		public new string? GetBuildableId()
		{
			var source = Gtk.Internal.Buildable.GetBuildableId(this.Handle.DangerousGetHandle());
			return source.ConvertToString();
		}

		/// <summary>
		/// The accessible role of the given <c>GtkAccessible</c> implementation.
		/// <para>
		/// The accessible role cannot be changed once set.
		/// </para>
		/// </summary>
		public new Gtk.AccessibleRole AccessibleRole { get => Gtk.Internal.Accessible.GetAccessibleRole(this.Handle.DangerousGetHandle()); set => Gtk.Accessible.AccessibleRolePropertyDefinition.Set(this, value); }

		/// <summary>
		/// Returns the <see cref="View" /> associated with this gutter.
		/// </summary>
		public View GetView()
		{
			// false means the returned pointer carries no reference for the wrapper to adopt.
			var result = GObject.Internal.InstanceWrapper.WrapHandle<View>(Internal.Gutter.GetView(this.Handle.DangerousGetHandle()), false);
			return (View)result;
		}

		/// <summary>
		/// Inserts an <see cref="GutterRenderer" /> at the specified position in the <see cref="Gutter" />.
		/// </summary>
		/// <param name="renderer">A <see cref="GutterRenderer" /> to be packed into the gutter.</param>
		/// <param name="position">The insert position of the renderer in the gutter.</param>
		public bool Insert(GutterRenderer renderer,int position)
		{
			// The renderer is reached through its GObject handle, and the native boolean result is
			// returned unchanged.
			var result = Internal.Gutter.Insert(this.Handle.DangerousGetHandle(),renderer.Handle.DangerousGetHandle(),position);
			return result;
		}

		/// <summary>
		/// Removes and destroys a <see cref="GutterRenderer" /> from the <see cref="Gutter" />.
		/// </summary>
		/// <param name="renderer">Renderer to remove from the gutter.</param>
		public void Remove(GutterRenderer renderer)
		{
			Internal.Gutter.Remove(this.Handle.DangerousGetHandle(),renderer.Handle.DangerousGetHandle());
		}

		/// <summary>
		/// Reorders a gutter renderer in a gutter at position <c>position</c>.
		/// <para>
		/// New renderers (inserted using <c>gutter_insert</c>) are inserted
		/// at position 0 in the gutter.
		/// </para>
		/// </summary>
		/// <param name="renderer">A <c>GtkSourceGutterRenderer</c>.</param>
		/// <param name="position">The position to insert the renderer in the gutter.</param>
		public void Reorder(GutterRenderer renderer,int position)
		{
			Internal.Gutter.Reorder(this.Handle.DangerousGetHandle(),renderer.Handle.DangerousGetHandle(),position);
		}

		/// <summary>
		/// Construct-only <see cref="View" />.
		/// </summary>
		public View View
		{
			get
			{
				// This property has a getter only because it is construct-only; supply it through
				// the construct arguments of NewWithProperties.
				return ViewPropertyDefinition.Get(this);
			}
		}

		/// <summary>
		/// "view" is the native property name and "View" the managed one; the native name must
		/// match for Get to resolve it.
		/// </summary>
		public static readonly GObject.Property<View, Gutter> ViewPropertyDefinition = new ("view", "View");

		/// <summary>
		/// Construct-only text window type.
		/// </summary>
		public Gtk.TextWindowType WindowType
		{
			get
			{
				// Construct-only like View, so it has no setter.
				return WindowTypePropertyDefinition.Get(this);
			}
		}

		public static readonly GObject.Property<Gtk.TextWindowType, Gutter> WindowTypePropertyDefinition = new ("window-type", "WindowType");
	}

	/// <summary>
	/// <para>
	/// Class structure for <see cref="Gutter"/>.
	/// </para>
	/// </summary>
	public sealed class GutterClass
	{
		public Internal.GutterClassOwnedHandle Handle { get; }

		/// <summary>
		/// The wrapper keeps the given handle as is and does not copy it.
		/// </summary>
		public GutterClass(Internal.GutterClassOwnedHandle handle)
		{
			this.Handle = handle;
		}

		/// <summary>
		/// Allocates a new class struct through an owned handle.
		/// </summary>
		public GutterClass() : this(Internal.GutterClassOwnedHandle.Create())
		{
		}

		/// <summary>
		/// Equality goes by native handle, so two wrappers around the same struct compare equal.
		/// </summary>
		public bool Equals(GutterClass? other)
		{
			if (other is null) return false;
			if (ReferenceEquals(this, other)) return true;
			return this.Handle.Equals(other.Handle);
		}

		public override bool Equals(object? obj)
		{
			return ReferenceEquals(this, obj) || obj is GutterClass other && this.Equals(other);
		}

		public override int GetHashCode()
		{
			// Hashes the same handle that Equals compares, keeping equal instances in the same
			// hash bucket.
			return this.Handle.GetHashCode();
		}
	}
}
