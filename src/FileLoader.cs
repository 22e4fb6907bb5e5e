/*
 * Wraps a native loader object built from a Buffer and a File, optionally with a Gio.InputStream.
 * New, NewFromStream and NewWithProperties go through CreateInstance, which registers a toggle
 * reference and then releases the constructor's reference. Loading is a two-step asynchronous
 * protocol. LoadAsync starts it and hands a result to the ready callback. LoadFinish, given that
 * result, returns success or throws a GLib.GException carrying the native error. Other accessors
 * forward the raw handle to Internal.FileLoader calls or read GObject properties by native name.
 */
using System;

namespace GtkSource;

[GObject.Handle<Internal.FileLoaderHandle>]
public class FileLoader : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory
{
	protected internal FileLoader(Internal.FileLoaderHandle handle) : base(handle)
	{
	}

	[Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
	public FileLoader(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
	{
	}

	[Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
	protected FileLoader(GObject.CreationData data) : base(data)
	{
	}

	public static FileLoader NewWithProperties(GObject.ConstructArgument[] constructArguments) => CreateInstance(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments));

	public static FileLoader NewFromPointer(nint ptr, bool ownsHandle) => GObject.Internal.InstanceWrapper.WrapHandle<FileLoader>(ptr, ownsHandle);

	/// <summary>
	/// Both arguments must be non-null wrappers, because their handles are read directly with no
	/// null check.
	/// </summary>
	public static FileLoader New(Buffer buffer, File file) => CreateInstance(Internal.FileLoader.New(buffer.Handle.DangerousGetHandle(), file.Handle.DangerousGetHandle()));

	public static FileLoader NewFromStream(Buffer buffer, File file, Gio.InputStream stream) => CreateInstance(Internal.FileLoader.NewFromStream(buffer.Handle.DangerousGetHandle(), file.Handle.DangerousGetHandle(), stream.Handle.DangerousGetHandle()));

	/// <summary>
	/// Same ordering as in File: the toggle reference comes first, then Unref of the reference
	/// returned by the native constructor.
	/// </summary>
	private static FileLoader CreateInstance(nint ptr)
	{
		var instance = new FileLoader(new Internal.FileLoaderHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(instance);
		GObject.Internal.Object.Unref(ptr);
		return instance;
	}

	/// <summary>
	/// Legacy path: Setup repeats CreateInstance's toggle-reference-then-unref step on the wrapper
	/// the base constructor produced.
	/// </summary>
	private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] constructArguments)
	{
		var handle = new Internal.FileLoaderHandle(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments));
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

	public static GObject.Type GetGType() => Internal.FileLoader.GetGType();

	/// <summary>
	/// Wraps an existing pointer, registering a toggle reference without releasing one afterwards.
	/// </summary>
	static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
	{
		var instance = new FileLoader(new Internal.FileLoaderHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(instance);
		return instance;
	}

	/// <summary>
	/// Buffer and File use the non-nullable wrapper, while InputStream and Location use the
	/// nullable one. All four pass ownsHandle false.
	/// </summary>
	public Buffer GetBuffer() => GObject.Internal.InstanceWrapper.WrapHandle<Buffer>(Internal.FileLoader.GetBuffer(Handle.DangerousGetHandle()), false);

	public CompressionType GetCompressionType() => Internal.FileLoader.GetCompressionType(Handle.DangerousGetHandle());

	public Encoding GetEncoding() => new Encoding(Internal.FileLoader.GetEncoding(Handle.DangerousGetHandle()).OwnedCopy());

	public File GetFile() => GObject.Internal.InstanceWrapper.WrapHandle<File>(Internal.FileLoader.GetFile(Handle.DangerousGetHandle()), false);

	public Gio.InputStream GetInputStream() => GObject.Internal.InstanceWrapper.WrapNullableHandle<Gio.InputStream>(Internal.FileLoader.GetInputStream(Handle.DangerousGetHandle()), false);

	public Gio.File GetLocation() => GObject.Internal.InstanceWrapper.WrapNullableHandle<Gio.FileHelper>(Internal.FileLoader.GetLocation(Handle.DangerousGetHandle()), false);

	public NewlineType GetNewlineType() => Internal.FileLoader.GetNewlineType(Handle.DangerousGetHandle());

	/// <summary>
	/// Starts loading; callback receives the result for LoadFinish. The progress callback is kept
	/// alive until native code calls its DestroyNotify, the ready callback until it has run.
	/// </summary>
	public void LoadAsync(int ioPriority, Gio.Cancellable? cancellable, Gio.FileProgressCallback? progressCallback, Gio.AsyncReadyCallback? callback)
	{
		// A progress handler is built even when progressCallback is null, and its DestroyNotify is
		// handed to native code along with it.
		var progressHandler = new Gio.Internal.FileProgressCallbackNotifiedHandler(progressCallback);
		// With no ready callback, a null function pointer is passed. Nothing is then notified when
		// loading ends, and no result ever reaches LoadFinish.
		var callbackHandler = callback is null ? null : new Gio.Internal.AsyncReadyCallbackAsyncHandler(callback);
		// A null cancellable becomes a zero pointer, and both user-data arguments are zero.
		Internal.FileLoader.LoadAsync(Handle.DangerousGetHandle(), ioPriority, cancellable?.Handle.DangerousGetHandle() ?? IntPtr.Zero, progressHandler.NativeCallback, IntPtr.Zero, progressHandler.DestroyNotify, callbackHandler?.NativeCallback, IntPtr.Zero);
	}

	public bool LoadFinish(Gio.AsyncResult result)
	{
		// result is cast to GObject.Object to obtain its handle. It should be the object delivered
		// to the ready callback of LoadAsync.
		var succeeded = Internal.FileLoader.LoadFinish(Handle.DangerousGetHandle(), ((GObject.Object)result).Handle.DangerousGetHandle(), out var error);

		// A valid error handle takes precedence over the boolean and is thrown as GLib.GException.
		// A false return therefore only reaches the caller when native code reports failure
		// without setting an error.
		if (!error.IsInvalid)
			throw new GLib.GException(error);

		return succeeded;
	}

	/// <summary>
	/// Passes the list's native handle directly to native code.
	/// </summary>
	public void SetCandidateEncodings(GLib.SList candidateEncodings) => Internal.FileLoader.SetCandidateEncodings(Handle.DangerousGetHandle(), candidateEncodings.Handle);

	public Buffer Buffer => BufferPropertyDefinition.Get(this);

	public File File => FilePropertyDefinition.Get(this);

	public Gio.InputStream InputStream => InputStreamPropertyDefinition.Get(this);

	public Gio.File Location => LocationPropertyDefinition.Get(this);

	/// <summary>
	/// Definitions keyed by native names such as "input-stream", used by the read-only accessors
	/// above.
	/// </summary>
	public static readonly GObject.Property<Buffer, FileLoader> BufferPropertyDefinition = new GObject.Property<Buffer, FileLoader>("buffer", "Buffer");
	public static readonly GObject.Property<File, FileLoader> FilePropertyDefinition = new GObject.Property<File, FileLoader>("file", "File");
	public static readonly GObject.Property<Gio.InputStream, FileLoader> InputStreamPropertyDefinition = new GObject.Property<Gio.InputStream, FileLoader>("input-stream", "InputStream");
	public static readonly GObject.Property<Gio.File, FileLoader> LocationPropertyDefinition = new GObject.Property<Gio.File, FileLoader>("location", "Location");
}
