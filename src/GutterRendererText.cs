using System;
using System.Diagnostics.CodeAnalysis;

namespace GtkSource;

/// <summary>
/// Gutter renderer that draws text or markup beside each line. It uses the same cache-based
/// creation paths as the pixbuf renderer.
/// </summary>
[SuppressMessage("Style", "IDE0060:RemoveUnusedParameter", Justification = "Generated code")]
[GObject.HandleAttribute<Internal.GutterRendererTextHandle>]
public class GutterRendererText : GtkSource.GutterRenderer,Gtk.Accessible,GObject.NativeObject,GObject.GTypeProvider,System.IDisposable,Gtk.Buildable,Gtk.ConstraintTarget,GObject.InstanceFactory
{
    /// <summary>
    /// Internal constructor for wrapping existing native data.
    /// </summary>
    /// <param name="handle">
    /// A <see cref="Internal.GutterRendererTextHandle"/>
    /// </param>
    protected internal GutterRendererText(Internal.GutterRendererTextHandle handle) : base(handle)
    {
    }

    /// <summary>
    /// This constructor goes through CreateLegacy because base() needs a native handle first. The
    /// reference fix-up runs later, in Setup.
    /// </summary>
    [global::System.Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
    public GutterRendererText (params GObject.ConstructArgument[] constructArguments) : this (CreateLegacy (constructArguments))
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
    protected GutterRendererText (GObject.CreationData data) : base (data)
    {
    }

    /// <summary>
    /// Creates a new instance of <see cref="GutterRendererText"/> with properties set on construction.
    /// </summary>
    /// <param name="constructArguments">
    /// A rray of <see cref="GObject.ConstructArgument"/> used to set properties on instantiation.
    /// </param>
    /// <returns>
    /// A new instance of <see cref="GutterRendererText"/>
    /// </returns>
    public static GutterRendererText NewWithProperties (GObject.ConstructArgument[] constructArguments)
    {
        // Properties are applied during native construction, and CreateInstance takes over the
        // returned reference.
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
    /// A <see cref="GutterRendererText"/>
    /// </returns>
    public static GutterRendererText NewFromPointer (nint ptr, bool ownsHandle)
    {
        // Pass ownsHandle as true only when the caller hands over a reference it owns.
        return GObject.Internal.InstanceWrapper.WrapHandle<GutterRendererText> (ptr, ownsHandle);
    }

    /// <summary>
    /// This expects a pointer that carries the reference returned by a native constructor.
    /// </summary>
    [global::System.Obsolete("This is shimmed to support legacy APIs until they are removed.")]
    static GutterRendererText CreateInstance (nint ptr) {
        var result = new GutterRendererText (new Internal.GutterRendererTextHandle (ptr));
        // The wrapper is registered with the cache before the constructor's reference is dropped,
        // so the object is never left unheld.
        GObject.Internal.InstanceCache.AddToggleRef (result);
        // The renderer is a widget and starts floating. RefSink makes the reference normal, and
        // Unref then releases it. Skipping RefSink would let the Unref act on a floating
        // reference.
        GObject.Internal.Object.RefSink (ptr);
        GObject.Internal.Object.Unref (ptr);
        return result;
    }

    /// <summary>
    /// Creates a new renderer which will draw text.
    /// </summary>
    public static GutterRendererText New ()
    {
        // The returned reference goes straight to CreateInstance and is released only there.
        return CreateInstance (Internal.GutterRendererText.New ());
    }
    
    // Ensures wrapper code only created once per pointer. Ideally staic method
    // would call constructor. Because constructor needs to be able to pass
    // native object to base()'s constructor, creation happens in two phases,
    // with shim constructor doing some extra things.

    [global::System.Obsolete("This is shimmed to support legacy APIs until they are removed.")]
    static GObject.CreationData CreateLegacy (GObject.ConstructArgument[] arguments) {
        // The native object has to exist before base() runs, so registration with the cache is
        // deferred to Setup.
        var handle = new Internal.GutterRendererTextHandle (GObject.Internal.Object.NewWithProperties (GetGType (), arguments));
        return new GObject.CreationData {
            Handle = handle,
            Setup = (obj) => {
                // This mirrors CreateInstance: register with the cache, then sink the floating
                // reference and drop it.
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
        // The new modifier hides GutterRenderer.GetGType and returns the text renderer's own type.
        return Internal.GutterRendererText.GetGType ();
    }

    /// <summary>
    /// Only registers the wrapper with the cache. It changes no reference counts itself.
    /// </summary>
    static object GObject.InstanceFactory.Create (nint ptr, bool owned)
    {
        var result = new GutterRendererText (new Internal.GutterRendererTextHandle (ptr));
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
        // The message must not be null. Its UTF-8 copy is freed when the method returns.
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
        // A false result means the bounds were not set, so the out values should not be used.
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
    	// The getter uses the native call, and the setter uses the GObject property.
    	get
        {
            return GetAccessibleRole ();
        }
    	set
        {
            // The role cannot be changed once it has been set, as the summary notes.
            Gtk.Accessible.AccessibleRolePropertyDefinition.Set (this, value);
        }
    }

    /// <summary>
    /// Measures the text.
    ///
    /// By providing the text yourself, you can avoid calling
    /// renderer_query_data() repeatedly.
    ///
    /// This is a convenience method for language bindings.
    /// </summary>
    /// <param name="text">
    /// A <see cref="System.String"/>
    /// </param>
    /// <param name="width">
    /// A <see cref="System.Int32"/>
    /// </param>
    /// <param name="height">
    /// A <see cref="System.Int32"/>
    /// </param>
    public void Measure(string text, out int width, out int height)
    {
        // Call native
        using var textOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(text);
        // The text must not be null. The string is passed directly, so the renderer data does not
        // need to be queried again.
        Internal.GutterRendererText.Measure(Handle.DangerousGetHandle (), textOwnedHandle, out width, out height);
    }

    /// <summary>
    /// Measures the markup.
    ///
    /// By providing the markup yourself, you can avoid calling
    /// renderer_query_data() repeatedly.
    ///
    /// This is a convenience method for language bindings.
    /// </summary>
    /// <param name="markup">
    /// A <see cref="System.String"/>
    /// </param>
    /// <param name="width">
    /// A <see cref="System.Int32"/>
    /// </param>
    /// <param name="height">
    /// A <see cref="System.Int32"/>
    /// </param>
    public void MeasureMarkup(string markup, out int width, out int height)
    {
        // Call native
        using var markupOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(markup);
        // The string is measured as markup and not as plain text. The UTF-8 copy is freed on
        // return.
        Internal.GutterRendererText.MeasureMarkup(Handle.DangerousGetHandle (), markupOwnedHandle, out width, out height);
    }

    /// <summary>
    /// Sets the text and markup.
    ///
    /// This is a convenience method for language bindings.
    /// </summary>
    /// <param name="markup">
    /// A <see cref="System.String"/>
    /// </param>
    /// <param name="length">
    /// A <see cref="System.Int32"/>
    /// </param>
    public void SetMarkup(string markup, int length)
    {
        // Call native
        using var markupOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(markup);
        // The length counts UTF-8 bytes, not C# characters. For example, "é" has Length 1 but
        // takes 2 bytes. GLib-style APIs accept -1 to mean the whole string.
        Internal.GutterRendererText.SetMarkup(Handle.DangerousGetHandle (), markupOwnedHandle, length);
    }

    /// <summary>
    /// Sets the text and markup.
    ///
    /// This is a convenience method for language bindings.
    /// </summary>
    /// <param name="text">
    /// A <see cref="System.String"/>
    /// </param>
    /// <param name="length">
    /// A <see cref="System.Int32"/>
    /// </param>
    public void SetText(string text, int length)
    {
        // Call native
        using var textOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(text);
        // The length is in UTF-8 bytes, so a value taken from text.Length falls short for
        // non-ASCII text. Pass -1 to use the whole string.
        Internal.GutterRendererText.SetText(Handle.DangerousGetHandle (), textOwnedHandle, length);
    }

    /// <summary>
    /// The native property name is "markup". Setting it through the property system passes no
    /// length, so the whole string is used.
    /// </summary>
    public static readonly GObject.Property<string, GutterRendererText> MarkupPropertyDefinition = new GObject.Property<string, GutterRendererText> ("markup", "Markup");

    public string Markup {
        get {
            return MarkupPropertyDefinition.Get (this);
        }
        set {
            MarkupPropertyDefinition.Set (this, value);
        }
    }

    /// <summary>
    /// The native property name is "text". As with Markup, no length argument is involved.
    /// </summary>
    public static readonly GObject.Property<string, GutterRendererText> TextPropertyDefinition = new GObject.Property<string, GutterRendererText> ("text", "Text");

    public string Text {
        get {
            return TextPropertyDefinition.Get (this);
        }
        set {
            TextPropertyDefinition.Set (this, value);
        }
    }

    
}
