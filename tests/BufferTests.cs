/*
 * Tests the GtkSource buffer and style-scheme bindings against the native libraries: case changes,
 * joining and sorting lines, source marks, cursor and bracket-match events, highlighting context
 * classes and style schemes. The constructor calls Native.Init, and xUnit builds a new instance
 * for each test, so it runs before every test. Each test makes its own buffer or scheme through
 * Native, drives the binding, then checks the text, the events it saw or native values. Some
 * checks bypass the managed API and call internal entry points or GObject and GTK C functions
 * directly; the test then releases what it owns.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GtkSource.Tests;

public class BufferTests
{
	public BufferTests() => Native.Init();

	/// <summary>
	/// Mirrors GdkRGBA as four floats, so Marshal.PtrToStructure can read the boxed value that
	/// g_object_get hands back.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	struct Rgba { public float Red, Green, Blue, Alpha; }

	[DllImport("libgtk-4.so.1")] static extern IntPtr gtk_text_tag_new(string? name);
	/// <summary>
	/// g_object_get takes variadic arguments; this declaration fixes one name and out-value pair,
	/// with IntPtr.Zero passed last as the terminating NULL.
	/// </summary>
	[DllImport("libgobject-2.0.so.0")] static extern void g_object_get(IntPtr obj, string name, out IntPtr value, IntPtr end);
	[DllImport("libgtk-4.so.1")] static extern void gdk_rgba_free(IntPtr rgba);

	[Fact]
	public void ChangeCaseConvertsARange()
	{
		var buffer = Native.Buffer("hello big world");
		// Offsets 0 to 5 cover "hello", which becomes "HELLO"; offset 6 to the end covers "big
		// world", which title case turns into "Big World".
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

		// The input lines b, a, c, a lose the second "a" and are reversed to c, b, a. The trailing
		// newline stays.
		Assert.Equal("c\nb\na\n", buffer.Text);
	}

	[Fact]
	public void SourceMarksAreReportedAndRemoved()
	{
		var buffer = Native.Buffer("line one\nline two");
		var updated = new List<Gtk.TextMark>();
		buffer.OnSourceMarkUpdated += (_, args) => updated.Add(args.Mark);

		var mark = buffer.CreateSourceMark("bookmark", "bookmarks", buffer.GetIterAtLine(1));
		// Assert.Same requires the event to hand back the same managed wrapper that
		// CreateSourceMark returned, not a second wrapper of the same native mark.
		Assert.Same(mark, Assert.Single(updated));

		buffer.RemoveSourceMarks(buffer.GetIterAtOffset(0), buffer.GetEndIter(), "bookmarks");
		// Removing the mark fires the update event a second time.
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

		// The test only requires at least one event, not exactly one.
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
		// Offset 1 is the "n" of "int", outside the comment.
		Assert.False(buffer.IterHasContextClass(buffer.GetIterAtOffset(1), "comment"));
	}

	[Fact]
	public void BracketMatchingReportsTheMatchingBracket()
	{
		var buffer = Native.Buffer("f(a, b)");
		buffer.HighlightMatchingBrackets = true;
		var matches = new List<(int, BracketMatchType)>();
		buffer.OnBracketMatched += (_, args) => matches.Add((args.Iter.Offset, args.State));

		// In "f(a, b)", offset 2 is just after "(" at offset 1; the matching ")" is at offset 6.
		// The event is awaited with Native.RunUntil instead of being checked right after
		// PlaceCursor.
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

		// Both the getter method and the property must return the very wrapper that was set.
		Assert.Same(scheme, buffer.GetStyleScheme());
		Assert.Same(scheme, buffer.StyleScheme);
		Assert.Equal("classic", Internal.StyleScheme.GetId(scheme.Handle.DangerousGetHandle()).ConvertToString());
		Assert.Equal("Classic", Internal.StyleScheme.GetName(scheme.Handle.DangerousGetHandle()).ConvertToString());

		using var styleId = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create("def:comment");
		// Only the copy is owned by the test and unreffed below; the style returned by GetStyle is
		// not released.
		var style = Internal.Style.Copy(Internal.StyleScheme.GetStyle(scheme.Handle.DangerousGetHandle(), styleId));
		Assert.NotEqual(System.IntPtr.Zero, style);
		GObject.Internal.Object.Unref(style);
	}

	[Fact]
	public void StyleColoursATag()
	{
		var scheme = Native.Scheme("classic");
		using var styleId = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create("def:comment");
		var tag = gtk_text_tag_new(null);

		Internal.Style.Apply(Internal.StyleScheme.GetStyle(scheme.Handle.DangerousGetHandle(), styleId), tag);
		g_object_get(tag, "foreground-rgba", out var rgba, IntPtr.Zero);
		var colour = Marshal.PtrToStructure<Rgba>(rgba);
		// The boxed colour from g_object_get is freed only after its fields have been copied into
		// colour.
		gdk_rgba_free(rgba);
		GObject.Internal.Object.Unref(tag);

		Assert.Equal((0f, 0f, 1f), (colour.Red, colour.Green, colour.Blue)); // classic.xml: def:comment is blue
	}

	[Fact]
	public void ChooserButtonKeepsItsScheme()
	{
		var scheme = Native.Scheme("classic").Handle.DangerousGetHandle();
		// A widget starts floating, since WidgetHandle derives from InitiallyUnownedHandle.
		// RefSink gives the test the reference that the Unref below drops.
		var button = GObject.Internal.Object.RefSink(Internal.StyleSchemeChooserButton.New());

		Internal.StyleSchemeChooser.SetStyleScheme(button, scheme);
		// Compares raw pointers, so the button must return the same native scheme object it was
		// given.
		Assert.Equal(scheme, Internal.StyleSchemeChooser.GetStyleScheme(button));
		GObject.Internal.Object.Unref(button);
	}
}
