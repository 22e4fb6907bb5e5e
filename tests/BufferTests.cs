using System.Collections.Generic;

namespace GtkSource.Tests;

public class BufferTests
{
	public BufferTests() => Native.Init();

	[Fact]
	public void ChangeCaseConvertsARange()
	{
		var buffer = Native.Buffer("hello big world");
		buffer.ChangeCase(ChangeCaseType.Upper, buffer.GetIterAtOffset(0), buffer.GetIterAtOffset(5));
		buffer.ChangeCase(ChangeCaseType.Title, buffer.GetIterAtOffset(6), buffer.GetEndIter());

		Assert.Equal("HELLO Big World", buffer.Text);
	}

	[Fact]
	public void JoinLinesJoinsThreeLines()
	{
		var buffer = Native.Buffer("one\n  two\nthree\nfour");
		buffer.JoinLines(buffer.GetIterAtLine(0), buffer.GetIterAtLine(2));

		Assert.Equal("one two three\nfour", buffer.Text);
	}

	[Fact]
	public void SortLinesReversesAndRemovesDuplicates()
	{
		var buffer = Native.Buffer("b\na\nc\na\n");
		buffer.SortLines(buffer.GetIterAtOffset(0), buffer.GetEndIter(), SortFlags.ReverseOrder | SortFlags.RemoveDuplicates, -1);

		Assert.Equal("c\nb\na\n", buffer.Text);
	}

	[Fact]
	public void SourceMarksAreReportedAndRemoved()
	{
		var buffer = Native.Buffer("line one\nline two");
		var updated = new List<Gtk.TextMark>();
		buffer.OnSourceMarkUpdated += (_, args) => updated.Add(args.Mark);

		var mark = buffer.CreateSourceMark("bookmark", "bookmarks", buffer.GetIterAtLine(1));
		Assert.Same(mark, Assert.Single(updated));

		buffer.RemoveSourceMarks(buffer.GetIterAtOffset(0), buffer.GetEndIter(), "bookmarks");
		Assert.Equal(2, updated.Count);
		Assert.True(mark.GetDeleted());
	}

	[Fact]
	public void CursorMovedFiresWhenTheCursorIsPlaced()
	{
		var buffer = Native.Buffer("some text");
		var moved = 0;
		buffer.OnCursorMoved += (sender, _) => { Assert.Same(buffer, sender); moved++; };
		buffer.PlaceCursor(buffer.GetIterAtOffset(4));

		Assert.True(moved > 0);
	}

	[Fact]
	public void HighlightingGivesContextClasses()
	{
		var buffer = Buffer.NewWithLanguage(Native.Language("c"));
		buffer.Text = "int x; /* note */\n";
		var updated = false;
		buffer.OnHighlightUpdated += (_, args) => updated |= args.Start.Offset <= 10 && args.End.Offset >= 10;

		buffer.EnsureHighlight(buffer.GetIterAtOffset(0), buffer.GetEndIter());

		Assert.True(updated);
		Assert.Contains("comment", buffer.GetContextClassesAtIter(buffer.GetIterAtOffset(10)));
		Assert.True(buffer.IterHasContextClass(buffer.GetIterAtOffset(10), "comment"));
		Assert.False(buffer.IterHasContextClass(buffer.GetIterAtOffset(1), "comment"));
	}

	[Fact]
	public void BracketMatchingReportsTheMatchingBracket()
	{
		var buffer = Native.Buffer("f(a, b)");
		buffer.HighlightMatchingBrackets = true;
		var matches = new List<(int, BracketMatchType)>();
		buffer.OnBracketMatched += (_, args) => matches.Add((args.Iter.Offset, args.State));

		buffer.PlaceCursor(buffer.GetIterAtOffset(2));
		Native.RunUntil(() => matches.Count > 0);

		Assert.Contains((6, BracketMatchType.Found), matches);
	}

	[Fact]
	public void StyleSchemeRoundTrips()
	{
		var scheme = Native.Scheme("classic");
		var buffer = Native.Buffer("x");
		buffer.SetStyleScheme(scheme);

		Assert.Same(scheme, buffer.GetStyleScheme());
		Assert.Same(scheme, buffer.StyleScheme);
		Assert.Equal("classic", Internal.StyleScheme.GetId(scheme.Handle.DangerousGetHandle()).ConvertToString());
		Assert.Equal("Classic", Internal.StyleScheme.GetName(scheme.Handle.DangerousGetHandle()).ConvertToString());

		using var styleId = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create("def:comment");
		var style = Internal.Style.Copy(Internal.StyleScheme.GetStyle(scheme.Handle.DangerousGetHandle(), styleId));
		Assert.NotEqual(System.IntPtr.Zero, style);
		GObject.Internal.Object.Unref(style);
	}
}
