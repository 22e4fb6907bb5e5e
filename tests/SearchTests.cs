/*
 * Tests search contexts built by Context, which puts the search text into new settings and pairs
 * them with a fresh buffer. Matches are compared as start and end offsets through Match. Several
 * tests change settings on a live context and search again, so the context must follow its
 * settings. The asynchronous search and the occurrence count are driven through the main loop.
 */
using System.Linq;
using System.Runtime.InteropServices;

namespace GtkSource.Tests;

public class SearchTests
{
	public SearchTests() => Native.Init();

	static SearchContext Context(string text, string search)
	{
		var settings = SearchSettings.New();
		settings.SearchText = search;
		return SearchContext.New(Native.Buffer(text), settings);
	}

	static (int, int) Match(Gtk.TextIter start, Gtk.TextIter end) => (start.Offset, end.Offset);

	[Fact]
	public void ForwardFindsTheFirstMatchAndWrapsAround()
	{
		var context = Context("foo bar foo", "foo");
		var buffer = context.GetBuffer();

		// From offset 0 the first foo is found at 0–3 without wrapping.
		Assert.True(context.Forward(buffer.GetIterAtOffset(0), out var start, out var end, out var wrapped));
		Assert.Equal((0, 3), Match(start, end));
		Assert.False(wrapped);

		// From the end nothing is left to find, since wrap-around is off until set.
		Assert.False(context.Forward(buffer.GetEndIter(), out _, out _, out _));
		context.Settings.WrapAround = true;
		// With wrap-around the search restarts at the beginning, and wrapped reports that.
		Assert.True(context.Forward(buffer.GetEndIter(), out start, out end, out wrapped));
		Assert.Equal((0, 3), Match(start, end));
		Assert.True(wrapped);
	}

	[Fact]
	public void BackwardFindsThePreviousMatch()
	{
		var context = Context("foo bar foo", "foo");

		// Backward from 8, where the second foo starts, finds the first one, so a match starting
		// at the search point is not taken.
		Assert.True(context.Backward(context.Buffer.GetIterAtOffset(8), out var start, out var end, out var wrapped));
		Assert.Equal((0, 3), Match(start, end));
		Assert.False(wrapped);
	}

	[Fact]
	public void CaseAndWordBoundariesChangeWhatMatches()
	{
		var context = Context("Foo foobar foo", "foo");
		var settings = context.GetSettings();
		int First()
		{
			Assert.True(context.Forward(context.Buffer.GetIterAtOffset(0), out var start, out _, out _));
			return start.Offset;
		}

		// "Foo foobar foo" has three candidates. Ignoring case, Foo at 0 matches. With case
		// sensitivity, foobar at 4 is next. At word boundaries as well, foobar is skipped and foo
		// at 11 matches.
		Assert.Equal(0, First());
		settings.CaseSensitive = true;
		Assert.Equal(4, First());
		settings.AtWordBoundaries = true;
		Assert.Equal(11, First());
	}

	[Fact]
	public void ForwardAsyncFindsTheSameMatchThroughTheMainLoop()
	{
		var context = Context("one two one two", "two");
		GObject.Object? source = null;
		Gio.AsyncResult? result = null;

		// The callback stores the source object and result, and RunUntil pumps the main loop until
		// it has run.
		context.ForwardAsync(context.Buffer.GetIterAtOffset(5), null, (s, r) => (source, result) = (s, r));
		Native.RunUntil(() => result is not null);

		Assert.Same(context, source);
		Assert.True(context.ForwardFinish(result!, out var start, out var end, out var wrapped));
		Assert.True(context.Forward(context.Buffer.GetIterAtOffset(5), out var syncStart, out var syncEnd, out _));
		Assert.Equal(Match(syncStart, syncEnd), Match(start, end));
		// From offset 5, inside the first two at 4–7, the next match is the second two at 12–15.
		Assert.Equal((12, 15), Match(start, end));
		Assert.False(wrapped);
	}

	[Fact]
	public void ReplaceChangesTheMatchAndReplaceAllCountsTheRest()
	{
		var context = Context("a cat, a cat, a cat", "cat");
		var buffer = context.Buffer;

		Assert.True(context.Forward(buffer.GetIterAtOffset(0), out var start, out var end, out _));
		// Replace gets the bounds just found, and a length of -1 reads the replacement to its end.
		Assert.True(context.Replace(start, end, "dog", -1));
		Assert.Equal("a dog, a cat, a cat", buffer.Text);

		// ReplaceAll returns how many it replaced: two cats remain after the first replacement.
		Assert.Equal(2u, context.ReplaceAll("cow", -1));
		Assert.Equal("a dog, a cow, a cow", buffer.Text);
	}

	[Fact]
	public void OccurrencesAreCountedOnceTheScanHasRun()
	{
		var context = Context("x y x y x", "x");
		// The count stays negative until the scan has run, so the loop waits for a non-negative
		// value.
		Native.RunUntil(() => context.GetOccurrencesCount() >= 0);

		Assert.Equal(3, context.OccurrencesCount);
		Assert.True(context.Forward(context.Buffer.GetIterAtOffset(1), out var start, out var end, out _));
		// "x y x y x" has x at 0, 4 and 8; from offset 1 the match is the x at 4, the second of
		// three, so its position is 2.
		Assert.Equal(2, context.GetOccurrencePosition(start, end));
	}

	[Fact]
	public void AnUnbalancedRegexGivesARegexError()
	{
		var context = Context("f(x)", "(");
		Assert.Null(context.GetRegexError());

		// In regex mode a lone "(" is an invalid pattern: the error shows through both the
		// property and the getter, and searching finds nothing.
		context.Settings.RegexEnabled = true;

		Assert.False(string.IsNullOrEmpty(context.RegexError.Message));
		Assert.Equal(context.RegexError.Message, context.GetRegexError().Message);
		Assert.False(context.Forward(context.Buffer.GetIterAtOffset(0), out _, out _, out _));
	}

	[Fact]
	public void MatchStyleIsKept()
	{
		var scheme = Native.Scheme("classic");
		using var styleId = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create("search-match");
		// The search-match style is fetched from the classic scheme through the internal call on
		// raw pointers.
		var style = Style.NewFromPointer(Internal.StyleScheme.GetStyle(scheme.Handle.DangerousGetHandle(), styleId), false);
		var context = Context("text", "t");

		context.MatchStyle = style;
		Assert.Same(style, context.MatchStyle);
		// Passing null clears the style.
		context.SetMatchStyle(null);
		Assert.Null(context.GetMatchStyle());
	}

	[Fact]
	public void ClassStructsAreCopiedAndPackedIntoArrays()
	{
		// Offset of the struct's last byte. Made writes the same tag into the first pointer-sized
		// field and into this byte.
		var last = Marshal.SizeOf<Internal.SearchSettingsClassData>() - 1;
		SearchSettingsClass Made(byte tag)
		{
			var made = new SearchSettingsClass(Internal.SearchSettingsClassOwnedHandle.Create());
			Marshal.WriteIntPtr(made.Handle.DangerousGetHandle(), tag);
			Marshal.WriteByte(made.Handle.DangerousGetHandle(), last, tag);
			return made;
		}
		var first = Made(1);

		// The handle from UnownedCopy is duplicated by Copy and is freed with GLib's free once
		// checked.
		var unowned = first.Handle.UnownedCopy();
		var copy = unowned.Copy();
		// The copy is a separate handle that keeps both tags: its last byte is 1, and so is the
		// parent class GType read from the first field.
		Assert.False(copy.Equals(first.Handle));
		Assert.Equal(1, Marshal.ReadByte(copy.DangerousGetHandle(), last));
		Assert.Equal(1u, copy.GetParentClass().GType);
		GLib.Functions.Free(unowned.DangerousGetHandle());

		// Structs tagged 1 and 2 are packed into a native array and read back as two, with their
		// last bytes in the same order.
		using var array = Internal.SearchSettingsClassArrayOwnedHandle.Create(new[] { first, Made(2) });
		var back = new Internal.SearchSettingsClassArrayUnownedHandle(array.DangerousGetHandle(), 2).ToArray(2);
		Assert.Equal(new byte[] { 1, 2 }, back.Select(c => Marshal.ReadByte(c.Handle.DangerousGetHandle(), last)));
	}
}
