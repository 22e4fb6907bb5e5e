/*
 * Wraps a native GObject instance and exposes file-related state (location, encoding, compression,
 * newline type, disk status) to managed code. New and NewWithProperties get a fresh native pointer
 * and pass it to CreateInstance, which wraps it, registers a toggle reference with the instance
 * cache and releases the native constructor's own reference. Getters and setters pass the
 * wrapper's raw handle straight to Internal.File calls. Encoding, Location and ReadOnly instead go
 * through GObject property definitions keyed by native property names.
 */
using System;

namespace GtkSource;

[GObject.Handle<Internal.FileHandle>]
public class File : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory
{
	protected internal File(Internal.FileHandle handle) : base(handle)
	{
	}

	[Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
	public File(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
	{
	}

	[Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
	protected File(GObject.CreationData data) : base(data)
	{
	}

	public static File NewWithProperties(GObject.ConstructArgument[] constructArguments) => CreateInstance(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments));

	public static File NewFromPointer(nint ptr, bool ownsHandle) => GObject.Internal.InstanceWrapper.WrapHandle<File>(ptr, ownsHandle);

	public static File New() => CreateInstance(Internal.File.New());

	/// <summary>
	/// Used by New and NewWithProperties, which receive a fresh reference from native code. The
	/// toggle reference is registered before Unref drops that constructor reference, so the native
	/// count is never left at zero between the two steps. Reversing them could free the object
	/// underneath the wrapper.
	/// </summary>
	private static File CreateInstance(nint ptr)
	{
		var instance = new File(new Internal.FileHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(instance);
		GObject.Internal.Object.Unref(ptr);
		return instance;
	}

	/// <summary>
	/// Backs the obsolete params constructor. The native object is created first so its handle can
	/// be given to the base constructor. Setup receives the finished wrapper and repeats
	/// CreateInstance's toggle-reference-then-unref step on it.
	/// </summary>
	private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] constructArguments)
	{
		var handle = new Internal.FileHandle(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments));
		return new GObject.CreationData
		{
			Handle = handle,
			Setup = obj =>
			{
				GObject.Internal.InstanceCache.AddToggleRef(obj);
				GObject.Internal.Object.Unref(obj.Handle.DangerousGetHandle());
			}
		};
	}

	public static GObject.Type GetGType() => Internal.File.GetGType();

	/// <summary>
	/// Factory used when the binding wraps an existing pointer. It registers the toggle reference
	/// but, unlike CreateInstance, releases no reference afterwards.
	/// </summary>
	static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
	{
		var instance = new File(new Internal.FileHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(instance);
		return instance;
	}

	public void CheckFileOnDisk() => Internal.File.CheckFileOnDisk(Handle.DangerousGetHandle());

	public CompressionType GetCompressionType() => Internal.File.GetCompressionType(Handle.DangerousGetHandle());

	/// <summary>
	/// The Encoding is built from OwnedCopy of the returned handle, not from the handle itself.
	/// </summary>
	public Encoding GetEncoding() => new Encoding(Internal.File.GetEncoding(Handle.DangerousGetHandle()).OwnedCopy());

	/// <summary>
	/// Wrapped through the nullable wrapper with ownsHandle false, using Gio.FileHelper as the
	/// managed type for the returned Gio.File.
	/// </summary>
	public Gio.File GetLocation() => GObject.Internal.InstanceWrapper.WrapNullableHandle<Gio.FileHelper>(Internal.File.GetLocation(Handle.DangerousGetHandle()), false);

	public NewlineType GetNewlineType() => Internal.File.GetNewlineType(Handle.DangerousGetHandle());

	public bool IsDeleted() => Internal.File.IsDeleted(Handle.DangerousGetHandle());

	public bool IsExternallyModified() => Internal.File.IsExternallyModified(Handle.DangerousGetHandle());

	public bool IsLocal() => Internal.File.IsLocal(Handle.DangerousGetHandle());

	public bool IsReadonly() => Internal.File.IsReadonly(Handle.DangerousGetHandle());

	public void SetLocation(Gio.File? location)
	{
		// Gio.File is cast to GObject.Object to reach its handle. A null location is passed to
		// native code as a zero pointer.
		var locationObject = (GObject.Object?)location;
		var locationPointer = locationObject is null ? IntPtr.Zero : locationObject.Handle.DangerousGetHandle();
		Internal.File.SetLocation(Handle.DangerousGetHandle(), locationPointer);
	}

	public void SetMountOperationFactory(MountOperationFactory callback)
	{
		// The handler wraps the managed delegate for native code. User data is zero, and the
		// handler's DestroyNotify is handed over with it.
		var callbackWrapper = new Internal.MountOperationFactoryNotifiedHandler(callback);
		Internal.File.SetMountOperationFactory(Handle.DangerousGetHandle(), callbackWrapper.NativeCallback, IntPtr.Zero, callbackWrapper.DestroyNotify);
	}

	/// <summary>
	/// Reads through the native getter directly, like NewlineType, rather than through
	/// CompressionTypePropertyDefinition.
	/// </summary>
	public CompressionType CompressionType => Internal.File.GetCompressionType(Handle.DangerousGetHandle());

	/// <summary>
	/// Encoding, Location and ReadOnly use the GObject property system via the definitions below.
	/// Location's setter writes the native "location" property by name.
	/// </summary>
	public Encoding Encoding => EncodingPropertyDefinition.Get(this);

	public Gio.File Location
	{
		get => LocationPropertyDefinition.Get(this);
		set => LocationPropertyDefinition.Set(this, value);
	}

	public NewlineType NewlineType => Internal.File.GetNewlineType(Handle.DangerousGetHandle());

	public bool ReadOnly => ReadOnlyPropertyDefinition.Get(this);

	/// <summary>
	/// Each definition pairs a native property name, such as "compression-type", with its managed
	/// name.
	/// </summary>
	public static readonly GObject.Property<CompressionType, File> CompressionTypePropertyDefinition = new GObject.Property<CompressionType, File>("compression-type", "CompressionType");
	public static readonly GObject.Property<Encoding, File> EncodingPropertyDefinition = new GObject.Property<Encoding, File>("encoding", "Encoding");
	public static readonly GObject.Property<Gio.File, File> LocationPropertyDefinition = new GObject.Property<Gio.File, File>("location", "Location");
	public static readonly GObject.Property<NewlineType, File> NewlineTypePropertyDefinition = new GObject.Property<NewlineType, File>("newline-type", "NewlineType");
	public static readonly GObject.Property<bool, File> ReadOnlyPropertyDefinition = new GObject.Property<bool, File>("read-only", "ReadOnly");
}
