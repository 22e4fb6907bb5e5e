/*
 * Tests the library-wide functions: version checks, error-domain quarks, encoding lookup,
 * search-text escaping, and the scheduler, whose callbacks run as the default main context is
 * iterated.
 */
using System.Runtime.InteropServices;

namespace GtkSource.Tests;

public class FunctionsTests
{
	public FunctionsTests() => Native.Init();

	/// <summary>
	/// Builds the quark for a domain name so it can be compared with what the bindings return.
	/// </summary>
	[DllImport("libglib-2.0.so.0")] static extern uint g_quark_from_string(string name);

	[Fact]
	public void VersionCallsAgree()
	{
		var major = Functions.GetMajorVersion();
		var minor = Functions.GetMinorVersion();
		var micro = Functions.GetMicroVersion();

		Assert.Equal(5u, major);
		Assert.True(Functions.CheckVersion(major, minor, micro));
		// CheckVersion holds for the running version and fails for one micro release higher.
		Assert.False(Functions.CheckVersion(major, minor, micro + 1));
	}

	[Fact]
	public void ErrorQuarksAreTheNativeDomains()
	{
		Assert.Equal(g_quark_from_string("gtk-source-file-loader-error"), Functions.FileLoaderErrorQuark().Value);
		Assert.Equal(g_quark_from_string("gtk-source-file-saver-error"), Functions.FileSaverErrorQuark().Value);
	}

	[Fact]
	public void EncodingsGiveTheirCharsets()
	{
		Assert.Equal("UTF-8", Internal.Encoding.GetCharset(Functions.EncodingGetUtf8()!.Handle).ConvertToString());
		Assert.Equal("ISO-8859-15", Internal.Encoding.GetCharset(Functions.EncodingGetFromCharset("ISO-8859-15")!.Handle).ConvertToString());
		Assert.Null(Functions.EncodingGetFromCharset("NO-SUCH-CHARSET"));
	}

	[Fact]
	public void SearchTextEscapingRoundTrips()
	{
		var text = "a\nb\tc\\d";
		var escaped = Functions.UtilsEscapeSearchText(text);

		// Newline and tab become backslash escapes and a backslash is doubled, and unescaping
		// restores the input exactly.
		Assert.Equal("a\\nb\\tc\\\\d", escaped);
		Assert.Equal(text, Functions.UtilsUnescapeSearchText(escaped));
	}

	[Fact]
	public void SchedulerRunsUntilTheCallbackReturnsFalse()
	{
		var calls = 0;
		// ++calls gives 1, 2 and 3, and the callback returns false at 3, so it should run exactly
		// three times.
		Functions.SchedulerAdd(_ => ++calls < 3);
		Native.RunUntil(() => calls == 3);
		// Twenty extra non-blocking iterations give the scheduler chances to call again, and the
		// count must stay at three.
		for (var i = 0; i < 20; i++)
			GLib.MainContext.Iteration(false);
		Assert.Equal(3, calls);
	}

	[Fact]
	public void SchedulerRemoveStopsACallback()
	{
		var calls = 0;
		var id = Functions.SchedulerAdd(_ => { calls++; return true; });
		Native.RunUntil(() => calls > 0);
		// The count is taken right after removal and must not grow over further iterations.
		Functions.SchedulerRemove(id);
		var seen = calls;
		for (var i = 0; i < 20; i++)
			GLib.MainContext.Iteration(false);
		Assert.Equal(seen, calls);
	}
}
