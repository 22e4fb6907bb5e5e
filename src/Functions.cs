/*
 * Static entry points that forward to native library functions: version checks, encoding lookup,
 * error quarks, init and finalize, a scheduler, and search-text escaping. String arguments become
 * owned UTF-8 handles that are disposed when each call returns. Native encodings come back wrapped
 * from OwnedCopy.
 */
using GLib.Internal;
using System;

namespace GtkSource;

public static class Functions
{
	public static bool CheckVersion(uint major, uint minor, uint micro) => Internal.Functions.CheckVersion(major, minor, micro);

	/// <summary>
	/// Wraps the result without the IsInvalid check that EncodingGetFromCharset performs.
	/// </summary>
	public static Encoding? EncodingGetCurrent() => new Encoding(Internal.Functions.EncodingGetCurrent().OwnedCopy());

	/// <summary>
	/// Returns null when the native lookup yields an invalid handle; otherwise it wraps an owned
	/// copy.
	/// </summary>
	public static Encoding? EncodingGetFromCharset(string charset)
	{
		using var charsetOwnedHandle = NonNullableUtf8StringOwnedHandle.Create(charset);

		var result = Internal.Functions.EncodingGetFromCharset(charsetOwnedHandle);
		return result.IsInvalid ? null : new Encoding(result.OwnedCopy());
	}

	public static Encoding? EncodingGetUtf8() => new Encoding(Internal.Functions.EncodingGetUtf8().OwnedCopy());

	/// <summary>
	/// The native return value is cast to GLib.Quark, as FileSaverErrorQuark does too.
	/// </summary>
	public static GLib.Quark FileLoaderErrorQuark() => (GLib.Quark)Internal.Functions.FileLoaderErrorQuark();

	public static GLib.Quark FileSaverErrorQuark() => (GLib.Quark)Internal.Functions.FileSaverErrorQuark();

	public static void Finalize() => Internal.Functions.Finalize();

	public static uint GetMajorVersion() => Internal.Functions.GetMajorVersion();

	public static uint GetMicroVersion() => Internal.Functions.GetMicroVersion();

	public static uint GetMinorVersion() => Internal.Functions.GetMinorVersion();

	public static void Init() => Internal.Functions.Init();

	[Version("5.2")]
	public static nuint SchedulerAdd(GtkSource.SchedulerCallback callback)
	{
		// The wrapper holds the managed callback for native code and hands its DestroyNotify over
		// with it. The returned id is what SchedulerRemove takes.
		var callbackWrapper = new Internal.SchedulerCallbackNotifiedHandler(callback);
		return Internal.Functions.SchedulerAdd(callbackWrapper.NativeCallback, IntPtr.Zero, callbackWrapper.DestroyNotify);
	}

	[Version("5.2")]
	public static void SchedulerRemove(nuint handlerId) => Internal.Functions.SchedulerRemove(handlerId);

	public static string? UtilsEscapeSearchText(string? text)
	{
		// The using declaration frees the owned UTF-8 handle when the method returns, after the
		// native call has finished with it.
		using var textOwnedHandle = NonNullableUtf8StringOwnedHandle.Create(text);

		var result = Internal.Functions.UtilsEscapeSearchText(textOwnedHandle);
		// The native result is converted back to a managed string.
		return result.ConvertToString();
	}

	public static string? UtilsUnescapeSearchText(string? text)
	{
		using var textOwnedHandle = NonNullableUtf8StringOwnedHandle.Create(text);

		var result = Internal.Functions.UtilsUnescapeSearchText(textOwnedHandle);
		return result.ConvertToString();
	}
}
