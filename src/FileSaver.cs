/*
 * Wraps a native saver object built from a Buffer and a File, optionally with a separate target
 * Gio.File. Construction runs through CreateInstance, which registers a toggle reference before
 * releasing the native constructor's reference. Saving mirrors FileLoader: SaveAsync starts the
 * work and hands a result to the ready callback, and SaveFinish turns that result into a boolean
 * or a thrown GLib.GException. Compression, encoding, flags and newline type can be changed
 * through Set methods or read-write properties. Most of these forward straight to
 * Internal.FileSaver, but Encoding goes through its GObject property definition.
 */
using System;

namespace GtkSource;

[GObject.Handle<Internal.FileSaverHandle>]
public class FileSaver : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory
{
	protected internal FileSaver(Internal.FileSaverHandle handle) : base(handle)
	{
	}

	[Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
	public FileSaver(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
	{
	}

	[Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
	protected FileSaver(GObject.CreationData data) : base(data)
	{
	}

	public static FileSaver NewWithProperties(GObject.ConstructArgument[] constructArguments) => CreateInstance(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments));

	public static FileSaver NewFromPointer(nint ptr, bool ownsHandle) => GObject.Internal.InstanceWrapper.WrapHandle<FileSaver>(ptr, ownsHandle);

	public static FileSaver New(Buffer buffer, File file) => CreateInstance(Internal.FileSaver.New(buffer.Handle.DangerousGetHandle(), file.Handle.DangerousGetHandle()));

	/// <summary>
	/// targetLocation is cast to GObject.Object to reach its handle. Unlike File.SetLocation, there
	/// is no null mapping, so a null target throws before native code is called.
	/// </summary>
	public static FileSaver NewWithTarget(Buffer buffer, File file, Gio.File targetLocation) => CreateInstance(Internal.FileSaver.NewWithTarget(buffer.Handle.DangerousGetHandle(), file.Handle.DangerousGetHandle(), ((GObject.Object)targetLocation).Handle.DangerousGetHandle()));

	/// <summary>
	/// The toggle reference comes first, then Unref of the constructor reference, as in File and
	/// FileLoader.
	/// </summary>
	private static FileSaver CreateInstance(nint ptr)
	{
		var instance = new FileSaver(new Internal.FileSaverHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(instance);
		GObject.Internal.Object.Unref(ptr);
		return instance;
	}

	/// <summary>
	/// Legacy path: the native object is created up front, and Setup applies the same
	/// toggle-reference-then-unref step once the wrapper exists.
	/// </summary>
	private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] constructArguments)
	{
		var handle = new Internal.FileSaverHandle(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments));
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

	public static GObject.Type GetGType() => Internal.FileSaver.GetGType();

	/// <summary>
	/// Wraps an existing pointer, registering a toggle reference without releasing one.
	/// </summary>
	static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
	{
		var instance = new FileSaver(new Internal.FileSaverHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(instance);
		return instance;
	}

	public Buffer GetBuffer() => GObject.Internal.InstanceWrapper.WrapHandle<Buffer>(Internal.FileSaver.GetBuffer(Handle.DangerousGetHandle()), false);

	public CompressionType GetCompressionType() => Internal.FileSaver.GetCompressionType(Handle.DangerousGetHandle());

	/// <summary>
	/// Built from OwnedCopy of the returned encoding handle.
	/// </summary>
	public Encoding GetEncoding() => new Encoding(Internal.FileSaver.GetEncoding(Handle.DangerousGetHandle()).OwnedCopy());

	public File GetFile() => GObject.Internal.InstanceWrapper.WrapHandle<File>(Internal.FileSaver.GetFile(Handle.DangerousGetHandle()), false);

	public FileSaverFlags GetFlags() => Internal.FileSaver.GetFlags(Handle.DangerousGetHandle());

	/// <summary>
	/// Unlike File.GetLocation and FileLoader.GetLocation, this uses the non-nullable wrapper.
	/// </summary>
	public Gio.File GetLocation() => GObject.Internal.InstanceWrapper.WrapHandle<Gio.FileHelper>(Internal.FileSaver.GetLocation(Handle.DangerousGetHandle()), false);

	public NewlineType GetNewlineType() => Internal.FileSaver.GetNewlineType(Handle.DangerousGetHandle());

	/// <summary>
	/// Starts saving; callback receives the result for SaveFinish. The progress callback is kept
	/// alive until native code calls its DestroyNotify, the ready callback until it has run.
	/// </summary>
	public void SaveAsync(int ioPriority, Gio.Cancellable? cancellable, Gio.FileProgressCallback? progressCallback, Gio.AsyncReadyCallback? callback)
	{
		// The progress handler is created for a null progressCallback too, and its DestroyNotify
		// goes to native code along with it.
		var progressHandler = new Gio.Internal.FileProgressCallbackNotifiedHandler(progressCallback);
		// A null ready callback becomes a null function pointer, and then no result is delivered
		// for SaveFinish.
		var callbackHandler = callback is null ? null : new Gio.Internal.AsyncReadyCallbackAsyncHandler(callback);
		Internal.FileSaver.SaveAsync(Handle.DangerousGetHandle(), ioPriority, cancellable?.Handle.DangerousGetHandle() ?? IntPtr.Zero, progressHandler.NativeCallback, IntPtr.Zero, progressHandler.DestroyNotify, callbackHandler?.NativeCallback, IntPtr.Zero);
	}

	public bool SaveFinish(Gio.AsyncResult result)
	{
		// The result is cast to GObject.Object for its handle. Pass the one received by the ready
		// callback of SaveAsync.
		var succeeded = Internal.FileSaver.SaveFinish(Handle.DangerousGetHandle(), ((GObject.Object)result).Handle.DangerousGetHandle(), out var error);

		// A set error wins over the returned boolean and is raised as GLib.GException. False is
		// returned only when native code fails without an error.
		if (!error.IsInvalid)
			throw new GLib.GException(error);

		return succeeded;
	}

	public void SetCompressionType(CompressionType compressionType) => Internal.FileSaver.SetCompressionType(Handle.DangerousGetHandle(), compressionType);

	public void SetEncoding(Encoding? encoding)
	{
		// A null Encoding maps to EncodingUnownedHandle.NullHandle, so native code receives a null
		// encoding instead of the call throwing.
		var encodingHandle = (Internal.EncodingHandle?)encoding?.Handle ?? Internal.EncodingUnownedHandle.NullHandle;
		Internal.FileSaver.SetEncoding(Handle.DangerousGetHandle(), encodingHandle);
	}

	public void SetFlags(FileSaverFlags flags) => Internal.FileSaver.SetFlags(Handle.DangerousGetHandle(), flags);

	public void SetNewlineType(NewlineType newlineType) => Internal.FileSaver.SetNewlineType(Handle.DangerousGetHandle(), newlineType);

	public Buffer Buffer => BufferPropertyDefinition.Get(this);

	/// <summary>
	/// CompressionType, Flags and NewlineType read and write through the same native calls as the
	/// Get and Set methods, so the two forms behave the same.
	/// </summary>
	public CompressionType CompressionType
	{
		get => Internal.FileSaver.GetCompressionType(Handle.DangerousGetHandle());
		set => Internal.FileSaver.SetCompressionType(Handle.DangerousGetHandle(), value);
	}

	/// <summary>
	/// Unlike the other settable properties, Encoding goes through EncodingPropertyDefinition using
	/// the native "encoding" property name.
	/// </summary>
	public Encoding Encoding
	{
		get => EncodingPropertyDefinition.Get(this);
		set => EncodingPropertyDefinition.Set(this, value);
	}

	public File File => FilePropertyDefinition.Get(this);

	public FileSaverFlags Flags
	{
		get => Internal.FileSaver.GetFlags(Handle.DangerousGetHandle());
		set => Internal.FileSaver.SetFlags(Handle.DangerousGetHandle(), value);
	}

	public Gio.File Location => LocationPropertyDefinition.Get(this);

	public NewlineType NewlineType
	{
		get => Internal.FileSaver.GetNewlineType(Handle.DangerousGetHandle());
		set => Internal.FileSaver.SetNewlineType(Handle.DangerousGetHandle(), value);
	}

	/// <summary>
	/// Each definition pairs a native property name with the managed name. Buffer, Encoding, File
	/// and Location above use them.
	/// </summary>
	public static readonly GObject.Property<Buffer, FileSaver> BufferPropertyDefinition = new GObject.Property<Buffer, FileSaver>("buffer", "Buffer");
	public static readonly GObject.Property<CompressionType, FileSaver> CompressionTypePropertyDefinition = new GObject.Property<CompressionType, FileSaver>("compression-type", "CompressionType");
	public static readonly GObject.Property<Encoding, FileSaver> EncodingPropertyDefinition = new GObject.Property<Encoding, FileSaver>("encoding", "Encoding");
	public static readonly GObject.Property<File, FileSaver> FilePropertyDefinition = new GObject.Property<File, FileSaver>("file", "File");
	public static readonly GObject.Property<FileSaverFlags, FileSaver> FlagsPropertyDefinition = new GObject.Property<FileSaverFlags, FileSaver>("flags", "Flags");
	public static readonly GObject.Property<Gio.File, FileSaver> LocationPropertyDefinition = new GObject.Property<Gio.File, FileSaver>("location", "Location");
	public static readonly GObject.Property<NewlineType, FileSaver> NewlineTypePropertyDefinition = new GObject.Property<NewlineType, FileSaver>("newline-type", "NewlineType");
}
