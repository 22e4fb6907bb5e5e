/*
 * Tests the completion bindings. Fuzzy matching and highlighting are static calls that need no
 * objects. The page-size, provider and show/hide tests each build a buffer, a view on it, and a
 * completion for that view through ViewOf and CompletionFor. The provider and buffer-registration
 * tests get a words provider from NewWords as a raw native pointer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GtkSource.Tests;

public class CompletionTests
{
	/// <summary>
	/// Touching Native runs its static constructor, so the toolkit is initialised before any test
	/// builds an object.
	/// </summary>
	public CompletionTests() => Native.Init();

	/// <summary>
	/// Turns a Pango attribute list into text so the highlight test can search it for ranges as
	/// strings.
	/// </summary>
	[DllImport("libpango-1.0.so.0")] static extern IntPtr pango_attr_list_to_string(Pango.Internal.AttrListHandle list);
	[DllImport("libgobject-2.0.so.0")] static extern IntPtr g_object_get_data(IntPtr obj, string key);

	static View ViewOf(Buffer buffer) => View.NewWithProperties(new[] { new GObject.ConstructArgument("buffer", buffer) });

	static Completion CompletionFor(View view) => Completion.NewWithProperties(new[] { new GObject.ConstructArgument("view", view) });

	/// <summary>
	/// The title handle is disposed once New returns. The raw pointer goes back to the caller,
	/// which either wraps it or unrefs it itself.
	/// </summary>
	static IntPtr NewWords()
	{
		using var title = GLib.Internal.NullableUtf8StringOwnedHandle.Create("Words");
		return Internal.CompletionWords.New(title);
	}

	[Fact]
	public void FuzzyMatchTakesAnAbbreviationInOrderOnly()
	{
		Assert.True(Completion.FuzzyMatch("gtk_source_view", "gsv", out var scattered));
		Assert.True(Completion.FuzzyMatch("gtk_source_view", "gtk", out var prefix));
		// A lower score is the better match here: the contiguous prefix "gtk" must score below the
		// scattered letters of "gsv".
		Assert.True(prefix < scattered);

		// The same letters in reverse order give no match, so query letters count only in the
		// order they appear.
		Assert.False(Completion.FuzzyMatch("gtk_source_view", "vsg", out _));
	}

	[Fact]
	public void FuzzyHighlightMarksTheMatchedLetters()
	{
		var attrs = Completion.FuzzyHighlight("gtk_source_view", "gsv");
		var text = Marshal.PtrToStringUTF8(pango_attr_list_to_string(attrs!.Handle));

		// In gtk_source_view, g is at 0, s at 4 and v at 11, so each matched letter gives a
		// one-character bold range.
		Assert.Contains("0 1 weight bold", text);
		Assert.Contains("4 5 weight bold", text);
		Assert.Contains("11 12 weight bold", text);
		// A query that cannot match yields null rather than an empty attribute list.
		Assert.Null(Completion.FuzzyHighlight("gtk_source_view", "zzz"));
	}

	[Fact]
	public void PageSizeIsKept()
	{
		var completion = CompletionFor(ViewOf(Native.Buffer("")));
		completion.PageSize = 7;

		Assert.Equal(7u, completion.GetPageSize());
	}

	[Fact]
	public void AddedAndRemovedProvidersAreReported()
	{
		var completion = CompletionFor(ViewOf(Native.Buffer("")));
		var provider = CompletionProviderHelper.NewFromPointer(NewWords(), true);
		var added = new List<CompletionProvider>();
		var removed = new List<CompletionProvider>();
		completion.OnProviderAdded += (_, args) => added.Add(args.Provider);
		completion.OnProviderRemoved += (_, args) => removed.Add(args.Provider);

		completion.AddProvider(provider);
		Assert.Same(provider, Assert.Single(added));
		Assert.Empty(removed);

		completion.RemoveProvider(provider);
		Assert.Same(provider, Assert.Single(removed));
	}

	[Fact]
	public void BlockShowAndHideRunAndHideIsReported()
	{
		var completion = CompletionFor(ViewOf(Native.Buffer("word wo")));
		var hidden = 0;
		completion.OnHide += (sender, _) => { Assert.Same(completion, sender); hidden++; };

		completion.BlockInteractive();
		completion.UnblockInteractive();
		completion.Show();
		completion.Hide();

		// Hide is seen exactly once over the whole block, unblock, show and hide sequence, and the
		// sender is the completion itself.
		Assert.Equal(1, hidden);
	}

	[Fact]
	public void WordsRegisterAndUnregisterABuffer()
	{
		var buffer = Native.Buffer("alpha beta");
		var words = NewWords();
		var ptr = buffer.Handle.DangerousGetHandle();

		Internal.CompletionWords.Register(words, ptr);
		// After Register the buffer carries data under this key, and after Unregister the same
		// lookup gives a null pointer.
		Assert.NotEqual(IntPtr.Zero, g_object_get_data(ptr, "GtkSourceCompletionWordsBufferKey"));

		Internal.CompletionWords.Unregister(words, ptr);
		Assert.Equal(IntPtr.Zero, g_object_get_data(ptr, "GtkSourceCompletionWordsBufferKey"));
		GObject.Internal.Object.Unref(words);
	}
}
