using System;
using System.Diagnostics.CodeAnalysis;

namespace GtkSource;

/// <summary>
/// This is the hover feature, a plain object and not a widget. Providers are registered or removed
/// here, and hover-delay controls the wait.
/// </summary>
[SuppressMessage("Style", "IDE0060:RemoveUnusedParameter", Justification = "Generated code")]
[GObject.HandleAttribute<Internal.HoverHandle>]
public class Hover : GObject.Object,GObject.GTypeProvider,GObject.InstanceFactory
{
    /// <summary>
    /// Internal constructor for wrapping existing native data.
    /// </summary>
    /// <param name="handle">
    /// A <see cref="Internal.HoverHandle"/>
    /// </param>
    protected internal Hover(Internal.HoverHandle handle) : base(handle)
    {
    }

    [global::System.Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
    public Hover (params GObject.ConstructArgument[] constructArguments) : this (CreateLegacy (constructArguments))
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
    protected Hover (GObject.CreationData data) : base (data)
    {
    }

    /// <summary>
    /// Creates a new instance of <see cref="Hover"/> with properties set on construction.
    /// </summary>
    /// <param name="constructArguments">
    /// A rray of <see cref="GObject.ConstructArgument"/> used to set properties on instantiation.
    /// </param>
    /// <returns>
    /// A new instance of <see cref="Hover"/>
    /// </returns>
    public static Hover NewWithProperties (GObject.ConstructArgument[] constructArguments)
    {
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
    /// A <see cref="Hover"/>
    /// </returns>
    public static Hover NewFromPointer (nint ptr, bool ownsHandle)
    {
        // Pass ownsHandle as true only when the caller hands over a reference it owns.
        return GObject.Internal.InstanceWrapper.WrapHandle<Hover> (ptr, ownsHandle);
    }

    [global::System.Obsolete("This is shimmed to support legacy APIs until they are removed.")]
    static Hover CreateInstance (nint ptr) {
        var result = new Hover (new Internal.HoverHandle (ptr));
        GObject.Internal.InstanceCache.AddToggleRef (result);
        // There is no RefSink here, unlike the gutter renderers. A plain object starts with a
        // normal reference, so a single Unref drops the constructor's reference.
        GObject.Internal.Object.Unref (ptr);
        return result;
    }

    // Ensures wrapper code only created once per pointer. Ideally staic method
    // would call constructor. Because constructor needs to be able to pass
    // native object to base()'s constructor, creation happens in two phases,
    // with shim constructor doing some extra things.

    [global::System.Obsolete("This is shimmed to support legacy APIs until they are removed.")]
    static GObject.CreationData CreateLegacy (GObject.ConstructArgument[] arguments) {
        var handle = new Internal.HoverHandle (GObject.Internal.Object.NewWithProperties (GetGType (), arguments));
        return new GObject.CreationData {
            Handle = handle,
            Setup = (obj) => {
                // The wrapper is registered with the cache before the Unref, so the object stays
                // held.
                GObject.Internal.InstanceCache.AddToggleRef (obj);
                // Only an Unref is needed, because the object is not floating.
                GObject.Internal.Object.Unref (obj.Handle.DangerousGetHandle ());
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
        return Internal.Hover.GetGType ();
    }

    /// <summary>
    /// Only registers the wrapper with the cache and changes no reference counts.
    /// </summary>
    static object GObject.InstanceFactory.Create (nint ptr, bool owned)
    {
        var result = new Hover (new Internal.HoverHandle (ptr));
        GObject.Internal.InstanceCache.AddToggleRef (result);
        return result;
    }
    /// <summary>
    /// Adds @provider to the set of registered hover providers.
    /// </summary>
    /// <param name="provider">
    /// A <see cref="GtkSource.HoverProvider"/>
    /// </param>
    public void AddProvider(GtkSource.HoverProvider provider)
    {
        // Call native
        Internal.Hover.AddProvider(Handle.DangerousGetHandle (), ((GObject.Object) provider).Handle.DangerousGetHandle ());
    }

    /// <summary>
    /// Removes @provider from the set of registered hover providers.
    /// </summary>
    /// <param name="provider">
    /// A <see cref="GtkSource.HoverProvider"/>
    /// </param>
    public void RemoveProvider(GtkSource.HoverProvider provider)
    {
        // Call native
        Internal.Hover.RemoveProvider(Handle.DangerousGetHandle (), ((GObject.Object) provider).Handle.DangerousGetHandle ());
    }

    /// <summary>
    /// The native property name is "hover-delay". The value is unsigned, so negative delays cannot
    /// be expressed.
    /// </summary>
    public static readonly GObject.Property<uint, Hover> HoverDelayPropertyDefinition = new GObject.Property<uint, Hover> ("hover-delay", "HoverDelay");

    public uint HoverDelay {
        get {
            return HoverDelayPropertyDefinition.Get (this);
        }
        set {
            HoverDelayPropertyDefinition.Set (this, value);
        }
    }

    
}
