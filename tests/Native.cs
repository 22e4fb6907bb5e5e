using System;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GtkSource.Tests;

/// <summary>Initialises the library once and lets tests run the main loop.</summary>
public static class Native
{
	static Native() => GtkSource.Functions.Init();

	public static void Init() { }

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
