using System;
using System.Diagnostics.CodeAnalysis;

namespace GtkSource;

/// <summary>
/// Gutter renderer that draws an icon, pixbuf or paintable beside each line. The instance cache
/// shares one managed wrapper per native pointer, so every creation path below registers the new
/// object with that cache.
/// </summary>
[SuppressMessage("Style", "IDE0060:RemoveUnusedParameter", Justification = "Generated code")]
[GObject.HandleAttribute<Internal.GutterRendererPixbufHandle>]
public class GutterRendererPixbuf : GtkSource.GutterRenderer,Gtk.Accessible,GObject.NativeObject,GObject.GTypeProvider,System.IDisposable,Gtk.Buildable,Gtk.ConstraintTarget,GObject.InstanceFactory
{
    /// <summary>
    /// Internal constructor for wrapping existing native data.
    /// </summary>
    /// <param name="handle">
    /// A <see cref="Internal.GutterRendererPixbufHandle"/>
    /// </param>
    protected internal GutterRendererPixbuf(Internal.GutterRendererPixbufHandle handle) : base(handle)
    {
    }

    /// <summary>
    /// This constructor goes through CreateLegacy because base() needs a native handle before the
    /// constructor body runs. The reference fix-up is then deferred to the Setup callback.
    /// </summary>
    [global::System.Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
    public GutterRendererPixbuf (params GObject.ConstructArgument[] constructArguments) : this (CreateLegacy (constructArguments))
    {
    }

    // protected constructor required by subclasses, which allows them to use
    // CreateLegacy through their own constructors
    /// <summary>
    /// This constructor is a workaround to keep legacy APIs alive. Do not use it.
    /// </summary>
    /// <param name="data">
    /// A <see cref="GObject.CreationData"/>
    /// </param>
    [global::System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
    protected GutterRendererPixbuf (GObject.CreationData data) : base (data)
    {
    }

    /// <summary>
    /// Creates a new instance of <see cref="GutterRendererPixbuf"/> with properties set on construction.
    /// </summary>
    /// <param name="constructArguments">
    /// A rray of <see cref="GObject.ConstructArgument"/> used to set properties on instantiation.
    /// </param>
    /// <returns>
    /// A new instance of <see cref="GutterRendererPixbuf"/>
    /// </returns>
    public static GutterRendererPixbuf NewWithProperties (GObject.ConstructArgument[] constructArguments)
    {
        // Properties are applied while the native object is being built, so construct-time
        // properties can be set here and nowhere later. The pointer returned is a fresh reference,
        // and CreateInstance takes it over.
        return CreateInstance (GObject.Internal.Object.NewWithProperties (GetGType(), constructArguments));
    }

    /// <summary>
    /// Creates a new instance from a pointer.
    /// </summary>
    /// <param name="ptr">
    /// A <see cref="nint"/>
    /// </param>
    /// <param name="ownsHandle">
    /// A <see cref="System.Boolean"/>
    /// </param>
    /// <returns>
    /// A <see cref="GutterRendererPixbuf"/>
    /// </returns>
    public static GutterRendererPixbuf NewFromPointer (nint ptr, bool ownsHandle)
    {
        // Pass ownsHandle as true only when the caller hands over a reference it owns. With false,
        // the wrapper must not release a reference it never received.
        return GObject.Internal.InstanceWrapper.WrapHandle<GutterRendererPixbuf> (ptr, ownsHandle);
    }

    /// <summary>
    /// This is shared by New and NewWithProperties. It expects a pointer that carries the reference
    /// returned by a native constructor.
    /// </summary>
    [global::System.Obsolete("This is shimmed to support legacy APIs until they are removed.")]
    static GutterRendererPixbuf CreateInstance (nint ptr) {
        var result = new GutterRendererPixbuf (new Internal.GutterRendererPixbufHandle (ptr));
        // The wrapper is registered with the cache first, so the object stays held while the
        // following steps drop the constructor's reference.
        GObject.Internal.InstanceCache.AddToggleRef (result);
        // Gutter renderers are widgets, which start with a floating reference. RefSink turns that
        // into a normal reference, and Unref then drops it. If only the Unref ran, a floating
        // object could be freed while the wrapper still points to it.
        GObject.Internal.Object.RefSink (ptr);
        GObject.Internal.Object.Unref (ptr);
        return result;
    }

    /// <summary>
    /// Returns a new instance of GutterRendererPixbuf.
    /// </summary>
    public static GutterRendererPixbuf New ()
    {
        // The native constructor's reference is handed straight to CreateInstance, so it is never
        // released twice.
        return CreateInstance (Internal.GutterRendererPixbuf.New ());
    }
    
    // Ensures wrapper code only created once per pointer. Ideally staic method
    // would call constructor. Because constructor needs to be able to pass
    // native object to base()'s constructor, creation happens in two phases,
    // with shim constructor doing some extra things.

    [global::System.Obsolete("This is shimmed to support legacy APIs until they are removed.")]
    static GObject.CreationData CreateLegacy (GObject.ConstructArgument[] arguments) {
        // The native object is created before the managed object exists. That is why registration
        // and reference handling cannot happen here and are instead deferred to Setup.
        var handle = new Internal.GutterRendererPixbufHandle (GObject.Internal.Object.NewWithProperties (GetGType (), arguments));
        return new GObject.CreationData {
            Handle = handle,
            Setup = (obj) => {
                // This is the same sequence as CreateInstance: register with the cache, then sink
                // the floating reference and drop it. It runs only after the base constructor has
                // attached the handle.
                GObject.Internal.InstanceCache.AddToggleRef (obj);
                var h = obj.Handle.DangerousGetHandle ();
                GObject.Internal.Object.RefSink (h);
                GObject.Internal.Object.Unref (h);
            }
        };
    }

    /// <summary>
    /// Gets the registered <see cref="GObject.Type"/> for the class.
    /// </summary>
    /// <returns>
    /// The <see cref="GObject.Type"/> for the class.
    /// </returns>
    public static new GObject.Type GetGType ()
    {
        // The new modifier hides GutterRenderer.GetGType, so this returns the subclass type and
        // not the base renderer type.
        return Internal.GutterRendererPixbuf.GetGType ();
    }

    /// <summary>
    /// This path is used when a native pointer is wrapped. It only registers the wrapper with the
    /// cache and changes no reference counts itself, unlike CreateInstance.
    /// </summary>
    static object GObject.InstanceFactory.Create (nint ptr, bool owned)
    {
        var result = new GutterRendererPixbuf (new Internal.GutterRendererPixbufHandle (ptr));
        GObject.Internal.InstanceCache.AddToggleRef (result);
        return result;
    }
		
    /// <summary>
    /// Requests the user's screen reader to announce the given message.
    ///
    /// This kind of notification is useful for messages that
    /// either have only a visual representation or that are not
    /// exposed visually at all, e.g. a notification about a
    /// successful operation.
    ///
    /// Also, by using this API, you can ensure that the message
    /// does not interrupts the user's current screen reader output.
    /// </summary>
    [Version("4.14")]
    public void Announce(string message, Gtk.AccessibleAnnouncementPriority priority)
    {
        // Call native
        using var messageOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(message);
        // The message must not be null. Its UTF-8 copy is released when the method returns,
        // because of the using declaration.
        Gtk.Internal.Accessible.Announce(Handle.DangerousGetHandle (), messageOwnedHandle, priority);
    }

    /// <summary>
    /// Gets the accessible identifier of this object.
    ///
    /// See `gtk_accessible_property_init_string` for the privacy requirements
    /// of accessible identifiers.
    /// </summary>
    [Version("4.22")]
    public string GetAccessibleId()
    {
        // Call native
        return Gtk.Internal.Accessible.GetAccessibleId(Handle.DangerousGetHandle ()).ConvertToString();
    }

    /// <summary>
    /// Retrieves the accessible parent for an accessible object.
    ///
    /// This function returns `NULL` for top level widgets.
    ///
    /// This function can be used by assistive technologies to navigate
    /// the tree of accessible objects.
    /// </summary>
    /// <returns>
    /// the accessible parent
    /// </returns>
    [Version("4.10")]
    public Gtk.Accessible? GetAccessibleParent()
    {
        // Call native
        return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetAccessibleParent(Handle.DangerousGetHandle ()), true);
    }

    /// <summary>
    /// Retrieves the `GtkAccessibleRole` for the given `GtkAccessible`.
    ///
    /// The accessible role cannot be changed once set.
    /// </summary>
    /// <returns>
    /// The accessible role
    /// </returns>
    public Gtk.AccessibleRole GetAccessibleRole()
    {
        // Call native
        return Gtk.Internal.Accessible.GetAccessibleRole(Handle.DangerousGetHandle ());
    }

    /// <summary>
    /// Retrieves the `GtkATContext` for the given accessible.
    /// </summary>
    /// <returns>
    /// the `GtkATContext` for the accessible
    /// </returns>
    [Version("4.10")]
    public Gtk.ATContext? GetAtContext()
    {
        // Call native
        return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.ATContext>(Gtk.Internal.Accessible.GetAtContext(Handle.DangerousGetHandle ()), true);
    }

    /// <summary>
    /// Queries the coordinates and dimensions of this accessible.
    /// </summary>
    /// <param name="x">
    /// A <see cref="System.Int32"/>
    /// </param>
    /// <param name="y">
    /// A <see cref="System.Int32"/>
    /// </param>
    /// <param name="width">
    /// A <see cref="System.Int32"/>
    /// </param>
    /// <param name="height">
    /// A <see cref="System.Int32"/>
    /// </param>
    /// <returns>
    /// `TRUE` if the bounds are set
    /// </returns>
    [Version("4.10")]
    public bool GetBounds(out int x, out int y, out int width, out int height)
    {
        // Call native
        var result = Gtk.Internal.Accessible.GetBounds(Handle.DangerousGetHandle (), out x, out y, out width, out height);
        // A false result means the bounds were not set, so x, y, width and height should not be
        // relied on.
        return result;
    }

    /// <summary>
    /// Retrieves the first accessible child of an accessible object.
    /// </summary>
    /// <returns>
    /// the first child
    /// </returns>
    [Version("4.10")]
    public Gtk.Accessible? GetFirstAccessibleChild()
    {
        // Call native
        return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetFirstAccessibleChild(Handle.DangerousGetHandle ()), true);
    }

    /// <summary>
    /// Retrieves the next accessible sibling of an accessible object.
    ///
    /// This function can be used by assistive technologies to navigate
    /// the tree of accessible objects.
    /// </summary>
    /// <returns>
    /// the next accessible sibling
    /// </returns>
    [Version("4.10")]
    public Gtk.Accessible? GetNextAccessibleSibling()
    {
        // Call native
        return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetNextAccessibleSibling(Handle.DangerousGetHandle ()), true);
    }

    /// <summary>
    /// Retrieves the platform state represented by the give `GtkAccessibleState`.
    ///
    /// Make sure to call `gtk_accessible_update_platform_state` first.
    /// </summary>
    /// <param name="state">
    /// A <see cref="Gtk.AccessiblePlatformState"/>
    /// </param>
    /// <returns>
    /// `TRUE` if the state is set, and `FALSE` otherwise.
    /// </returns>
    [Version("4.10")]
    public bool GetPlatformState(Gtk.AccessiblePlatformState state)
    {
        // Call native
        return Gtk.Internal.Accessible.GetPlatformState(Handle.DangerousGetHandle (), state);
    }

    /// <summary>
    /// Resets the accessible property to its default value.
    /// </summary>
    /// <param name="property">
    /// A <see cref="Gtk.AccessibleProperty"/>
    /// </param>
    public void ResetProperty(Gtk.AccessibleProperty property)
    {
        // Call native
        Gtk.Internal.Accessible.ResetProperty(Handle.DangerousGetHandle (), property);
    }

    /// <summary>
    /// Resets the accessible relation to its default value.
    /// </summary>
    /// <param name="relation">
    /// A <see cref="Gtk.AccessibleRelation"/>
    /// </param>
    public void ResetRelation(Gtk.AccessibleRelation relation)
    {
        // Call native
        Gtk.Internal.Accessible.ResetRelation(Handle.DangerousGetHandle (), relation);
    }

    /// <summary>
    /// Resets the accessible state to its default value.
    /// </summary>
    /// <param name="state">
    /// A <see cref="Gtk.AccessibleState"/>
    /// </param>
    public void ResetState(Gtk.AccessibleState state)
    {
        // Call native
        Gtk.Internal.Accessible.ResetState(Handle.DangerousGetHandle (), state);
    }

    /// <summary>
    /// Sets the parent of an accessible object.
    ///
    /// This function should be used by widget implementations when
    /// changing the parent of a `GtkAccessible` object.
    /// </summary>
    /// <param name="parent">
    /// A <see cref="Gtk.Accessible"/>
    /// </param>
    /// <param name="nextSibling">
    /// A <see cref="Gtk.Accessible"/>
    /// </param>
    [Version("4.10")]
    public void SetAccessibleParent(Gtk.Accessible? parent, Gtk.Accessible? nextSibling)
    {
        // Call native
        Gtk.Internal.Accessible.SetAccessibleParent(Handle.DangerousGetHandle (), ((GObject.Object?) parent)?.Handle.DangerousGetHandle () ?? nint.Zero, ((GObject.Object?) nextSibling)?.Handle.DangerousGetHandle () ?? nint.Zero);
    }

    /// <summary>
    /// Updates the next accessible sibling.
    ///
    /// That might be useful when a new child of a custom accessible
    /// is created, and it needs to be linked to an existing child.
    /// </summary>
    /// <param name="newSibling">
    /// A <see cref="Gtk.Accessible"/>
    /// </param>
    [Version("4.10")]
    public void UpdateNextAccessibleSibling(Gtk.Accessible? newSibling)
    {
        // Call native
        Gtk.Internal.Accessible.UpdateNextAccessibleSibling(Handle.DangerousGetHandle (), ((GObject.Object?) newSibling)?.Handle.DangerousGetHandle () ?? nint.Zero);
    }

    /// <summary>
    /// Updates the platform state.
    ///
    /// Call this method after updating an accessible state, so toolkits can
    /// be notified about state changes and communicate those changes to the
    /// platform, if necessary.
    ///
    /// This method should be called by `GtkAccessible` implementations after
    /// performing a change to their internal state that results in modification
    /// of a state.
    ///
    /// Toolkits should communicate state changes to platform accessibility API
    /// accordingly.
    /// </summary>
    /// <param name="state">
    /// A <see cref="Gtk.AccessiblePlatformState"/>
    /// </param>
    [Version("4.18")]
    public void UpdatePlatformState(Gtk.AccessiblePlatformState state)
    {
        // Call native
        Gtk.Internal.Accessible.UpdatePlatformState(Handle.DangerousGetHandle (), state);
    }

    /// <summary>
    /// Gets the ID of the buildable object.
    ///
    /// [Gtk.Builder][gtk-Building-UI] sets the name based on the ID attribute
    /// of the `<object>` tag used to construct the `GtkBuildable`.
    /// </summary>
    /// <returns>
    /// the ID of the buildable object
    /// </returns>
    public string GetBuildableId()
    {
        // Call native
        return Gtk.Internal.Buildable.GetBuildableId(Handle.DangerousGetHandle ()).ConvertToString();
    }

    /// <summary>
    /// Retrieves the `GtkAccessibleRole` for the given `GtkAccessible`.
    ///
    /// The accessible role cannot be changed once set.
    /// </summary>
    public Gtk.AccessibleRole AccessibleRole
    { 
    	// The getter reads through the native call, while the setter goes through the GObject
    	// property.
    	get
        {
            return GetAccessibleRole ();
        }
    	set
        {
            // The summary states that the role cannot be changed once set. Assigning again after
            // that does not change the role.
            Gtk.Accessible.AccessibleRolePropertyDefinition.Set (this, value);
        }
    }

    /// <summary>
    /// Get the gicon property value
    /// </summary>
    /// <returns>
    /// the icon
    /// </returns>
    public Gio.Icon? GetGicon()
    {
        // Call native
        return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gio.IconHelper>(Internal.GutterRendererPixbuf.GetGicon(Handle.DangerousGetHandle ()), false);
    }

    /// <summary>
    /// Get the icon-name property value
    /// </summary>
    /// <returns>
    /// the icon name
    /// </returns>
    public string GetIconName()
    {
        // Call native
        return Internal.GutterRendererPixbuf.GetIconName(Handle.DangerousGetHandle ()).ConvertToString();
    }

    /// <summary>
    /// The conveniently pervasive way to get access to GdkPaintable
    /// </summary>
    /// <returns>
    /// the paintable
    /// </returns>
    public Gdk.Paintable? GetPaintable()
    {
        // Call native
        return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gdk.PaintableHelper>(Internal.GutterRendererPixbuf.GetPaintable(Handle.DangerousGetHandle ()), false);
    }

    /// <summary>
    /// Get the pixbuf property value
    /// </summary>
    /// <returns>
    /// the pixbuf
    /// </returns>
    public GdkPixbuf.Pixbuf? GetPixbuf()
    {
        // Call native
        return GObject.Internal.InstanceWrapper.WrapNullableHandle<GdkPixbuf.Pixbuf>(Internal.GutterRendererPixbuf.GetPixbuf(Handle.DangerousGetHandle ()), false);
    }

    /// <summary>
    /// Specify a paintable to render over the rest of the content
    /// </summary>
    /// <param name="paintable">
    /// A <see cref="Gdk.Paintable"/>
    /// </param>
    public void OverlayPaintable(Gdk.Paintable paintable)
    {
        // Call native
        Internal.GutterRendererPixbuf.OverlayPaintable(Handle.DangerousGetHandle (), ((GObject.Object) paintable).Handle.DangerousGetHandle ());
    }

    /// <summary>
    /// Set the gicon property value
    /// </summary>
    /// <param name="icon">
    /// A <see cref="Gio.Icon"/>
    /// </param>
    public void SetGicon(Gio.Icon? icon)
    {
        // Call native
        Internal.GutterRendererPixbuf.SetGicon(Handle.DangerousGetHandle (), ((GObject.Object?) icon)?.Handle.DangerousGetHandle () ?? nint.Zero);
    }

    /// <summary>
    /// Set the icon-name property value
    /// </summary>
    /// <param name="iconName">
    /// A <see cref="System.String"/>
    /// </param>
    public void SetIconName(string? iconName)
    {
        // Call native
        using var iconNameOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(iconName);
        // A null name is accepted here, unlike the non-nullable strings used by Announce. The
        // UTF-8 copy lives only until the method returns.
        Internal.GutterRendererPixbuf.SetIconName(Handle.DangerousGetHandle (), iconNameOwnedHandle);
    }

    /// <summary>
    /// Set a paintable to render
    /// </summary>
    /// <param name="paintable">
    /// A <see cref="Gdk.Paintable"/>
    /// </param>
    public void SetPaintable(Gdk.Paintable? paintable)
    {
        // Call native
        Internal.GutterRendererPixbuf.SetPaintable(Handle.DangerousGetHandle (), ((GObject.Object?) paintable)?.Handle.DangerousGetHandle () ?? nint.Zero);
    }

    /// <summary>
    /// Set the pixbuf property value
    /// </summary>
    /// <param name="pixbuf">
    /// A <see cref="GdkPixbuf.Pixbuf"/>
    /// </param>
    public void SetPixbuf(GdkPixbuf.Pixbuf? pixbuf)
    {
        // Call native
        Internal.GutterRendererPixbuf.SetPixbuf(Handle.DangerousGetHandle (), pixbuf?.Handle.DangerousGetHandle () ?? IntPtr.Zero);
    }

    /// <summary>
    /// "gicon" is the native property name used for lookup, and "Gicon" is the managed name. The
    /// property reaches the same value as GetGicon and SetGicon.
    /// </summary>
    public static readonly GObject.Property<Gio.Icon, GutterRendererPixbuf> GiconPropertyDefinition = new GObject.Property<Gio.Icon, GutterRendererPixbuf> ("gicon", "Gicon");

    /// <summary>
    /// The icon to render for the renderer
    /// </summary>
    public Gio.Icon Gicon {
        get {
            return GiconPropertyDefinition.Get (this);
        }
        set {
            GiconPropertyDefinition.Set (this, value);
        }
    }

    /// <summary>
    /// The native name is "icon-name", with a hyphen. Renaming it here would break the lookup.
    /// </summary>
    public static readonly GObject.Property<string, GutterRendererPixbuf> IconNamePropertyDefinition = new GObject.Property<string, GutterRendererPixbuf> ("icon-name", "IconName");

    /// <summary>
    /// This reads and writes the same value as GetIconName and SetIconName, through the property
    /// system.
    /// </summary>
    public string IconName {
        get {
            return IconNamePropertyDefinition.Get (this);
        }
        set {
            IconNamePropertyDefinition.Set (this, value);
        }
    }

    /// <summary>
    /// The native property name is "paintable". It holds the same value as GetPaintable and
    /// SetPaintable.
    /// </summary>
    public static readonly GObject.Property<Gdk.Paintable, GutterRendererPixbuf> PaintablePropertyDefinition = new GObject.Property<Gdk.Paintable, GutterRendererPixbuf> ("paintable", "Paintable");

    /// <summary>
    /// The conveniently pervasive way to get access to GdkPaintable
    /// </summary>
    public Gdk.Paintable Paintable {
        get {
            return PaintablePropertyDefinition.Get (this);
        }
        set {
            PaintablePropertyDefinition.Set (this, value);
        }
    }

    /// <summary>
    /// The native property name is "pixbuf". It holds the same value as GetPixbuf and SetPixbuf.
    /// </summary>
    public static readonly GObject.Property<GdkPixbuf.Pixbuf, GutterRendererPixbuf> PixbufPropertyDefinition = new GObject.Property<GdkPixbuf.Pixbuf, GutterRendererPixbuf> ("pixbuf", "Pixbuf");

    public GdkPixbuf.Pixbuf Pixbuf {
        get {
            return PixbufPropertyDefinition.Get (this);
        }
        set {
            PixbufPropertyDefinition.Set (this, value);
        }
    }

    
}
