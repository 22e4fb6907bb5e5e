using System;
using System.Runtime.InteropServices;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GtkSource.Tests;

/// <summary>Initialises the library once and lets tests run the main loop.</summary>
public static class Native
{
	[DllImport("libglib-2.0.so.0")] static extern int g_log_set_always_fatal(int fatalMask);

	static Native()
	{
		g_log_set_always_fatal(8); // G_LOG_LEVEL_CRITICAL: a failed native assertion fails the run
		Gtk.Functions.Init();
		GtkSource.Functions.Init();
	}

	public static void Init() { }

	[DllImport("libgtksourceview-5.so.0")] static extern IntPtr gtk_source_language_manager_get_default();
	[DllImport("libgtksourceview-5.so.0")] static extern IntPtr gtk_source_language_manager_get_language(IntPtr manager, string id);
	[DllImport("libgtksourceview-5.so.0")] static extern IntPtr gtk_source_style_scheme_manager_get_default();
	[DllImport("libgtksourceview-5.so.0")] static extern IntPtr gtk_source_style_scheme_manager_get_scheme(IntPtr manager, string id);

	/// <summary>A language from the native language manager, which these bindings do not wrap.</summary>
	public static Language Language(string id) => GtkSource.Language.NewFromPointer(gtk_source_language_manager_get_language(gtk_source_language_manager_get_default(), id), false);

	/// <summary>A style scheme from the native scheme manager, which these bindings do not wrap.</summary>
	public static StyleScheme Scheme(string id) => StyleScheme.NewFromPointer(gtk_source_style_scheme_manager_get_scheme(gtk_source_style_scheme_manager_get_default(), id), false);

	public static Buffer Buffer(string text)
	{
		var buffer = GtkSource.Buffer.New(null);
		buffer.Text = text;
		return buffer;
	}

	/// <summary>Iterates the default main context until done() holds, or fails after a timeout.</summary>
	public static void RunUntil(Func<bool> done, int seconds = 10)
	{
		var end = DateTime.UtcNow.AddSeconds(seconds);
		while (!done())
		{
			Assert.True(DateTime.UtcNow < end, "timed out waiting on the main loop");
			GLib.MainContext.Iteration(false);
		}
	}
}
