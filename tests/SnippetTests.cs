/*
 * Tests snippets through internal calls on raw pointers. It covers a context expanding a variable,
 * snippet text parsed into chunks, and snippet managers that load snippet files. The managers are
 * either the default one or a new one given its own search path. Text and None make the string
 * handles these calls take, and None passes a null string.
 */
using System;
using System.Runtime.InteropServices;
using GLib.Internal;

namespace GtkSource.Tests;

public class SnippetTests
{
	public SnippetTests() => Native.Init();

	[DllImport("libgio-2.0.so.0")] static extern uint g_list_model_get_n_items(IntPtr list);

	static NonNullableUtf8StringOwnedHandle Text(string text) => NonNullableUtf8StringOwnedHandle.Create(text);

	static NullableUtf8StringOwnedHandle None() => NullableUtf8StringOwnedHandle.Create(null);

	[Fact]
	public void ContextExpandsAVariable()
	{
		var context = Internal.SnippetContext.New();
		// The context maps NAME to World, so "$NAME" expands to "World".
		Internal.SnippetContext.SetVariable(context, Text("NAME"), Text("World"));

		using var expanded = Internal.SnippetContext.Expand(context, Text("$NAME"));
		Assert.Equal("World", expanded.ConvertToString());
	}

	[Fact]
	public void ParsedSnippetHasItsTabStops()
	{
		var snippet = Internal.Snippet.NewParsed(Text("for ${1:i} in ${2:items}"), out var error);

		// An invalid error handle means parsing succeeded.
		Assert.True(error.IsInvalid);
		Assert.Equal(4u, Internal.Snippet.GetNChunks(snippet));
		var specs = new string?[4];
		var positions = new int[4];
		for (uint i = 0; i < 4; i++)
		{
			var chunk = Internal.Snippet.GetNthChunk(snippet, i);
			specs[i] = Internal.SnippetChunk.GetSpec(chunk).ConvertToString();
			positions[i] = Internal.SnippetChunk.GetFocusPosition(chunk);
		}
		Assert.Equal(new[] { "for ", "i", " in ", "items" }, specs);
		// Plain text and each ${n:default} become separate chunks, four here. Each tab stop has
		// its number as focus position, and plain text has -1.
		Assert.Equal(new[] { -1, 1, -1, 2 }, positions);
	}

	[Fact]
	public void EmptySnippetTextGivesAnError()
	{
		var snippet = Internal.Snippet.NewParsed(Text(""), out var error);

		// Empty text yields a null snippet, and the error carries a parse-failure message.
		Assert.Equal(IntPtr.Zero, snippet);
		Assert.Contains("Failed to parse", new GLib.GException(error).Message);
	}

	[Fact]
	public void DefaultManagerListsGroupsAndSnippets()
	{
		var manager = Internal.SnippetManager.GetDefault();

		using var groups = Internal.SnippetManager.ListGroups(manager);
		Assert.Contains("Licenses", groups.ConvertToStringArray());
		// With only the last filter set to "gpl", exactly one snippet matches; the count is read
		// natively from the returned list model.
		Assert.Equal(1u, g_list_model_get_n_items(Internal.SnippetManager.ListMatching(manager, None(), None(), NullableUtf8StringOwnedHandle.Create("gpl"))));
		var snippet = Internal.SnippetManager.GetSnippet(manager, None(), None(), Text("gpl3"));
		Assert.Equal("GPLv3 or later", Internal.Snippet.GetName(snippet).ConvertToString());
	}

	[DllImport("libgobject-2.0.so.0")] static extern IntPtr g_object_new(nuint type, IntPtr end);

	[Fact]
	public void ManagerFindsASnippetOnItsSearchPath()
	{
		var dir = System.IO.Directory.CreateTempSubdirectory().FullName;
		// A minimal snippet file: group Own, holding one snippet named Greeting with trigger
		// hello.
		System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "own.snippets"),
			"<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<snippets _group=\"Own\">\n  <snippet _name=\"Greeting\" trigger=\"hello\">\n    <text languages=\"c\"><![CDATA[Hello ${1:World}]]></text>\n  </snippet>\n</snippets>\n");
		// A new manager is created instead of the default one, so its search path holds only the
		// temp directory, as the next assertion checks.
		var manager = g_object_new(Internal.SnippetManager.GetGType(), IntPtr.Zero);

		Internal.SnippetManager.SetSearchPath(manager, Utf8StringArrayNullTerminatedOwnedHandle.Create(new[] { dir }));

		Assert.Equal(new[] { dir }, Internal.SnippetManager.GetSearchPath(manager).ConvertToStringArray());
		// Looking up "hello" finds the snippet from the temp file by its name Greeting.
		var snippet = Internal.SnippetManager.GetSnippet(manager, None(), None(), Text("hello"));
		Assert.Equal("Greeting", Internal.Snippet.GetName(snippet).ConvertToString());
		System.IO.Directory.Delete(dir, true);
	}
}
