// Usage: dotnet run --project example -- FILE WORD REPLACEMENT
// Loads FILE, counts WORD, replaces it with REPLACEMENT and saves FILE again.
using System;
using GtkSource;

// Exit code 2 marks wrong usage. Load and save failures below return 1, and success returns 0.
if (args.Length != 3)
{
	Console.Error.WriteLine("usage: Example FILE WORD REPLACEMENT");
	return 2;
}
var (path, word, replacement) = (args[0], args[1], args[2]);

// Init comes first so that the library is set up before the version, encoding, buffer and search
// calls that follow.
Functions.Init();
Console.WriteLine($"GtkSourceView {Functions.GetMajorVersion()}.{Functions.GetMinorVersion()}.{Functions.GetMicroVersion()}");
var utf8 = Functions.EncodingGetUtf8()!;
Console.WriteLine($"UTF-8 charset: {GtkSource.Internal.Encoding.GetCharset(utf8.Handle).ConvertToString()}");

// Runs the default main context until an asynchronous call has finished.
void Wait(Func<bool> done)
{
	// Iteration(true) may block until an event arrives. Each pass dispatches pending work such as
	// async callbacks, then checks the flag again.
	while (!done())
		GLib.MainContext.Iteration(true);
}

var buffer = GtkSource.Buffer.New(null);
var file = GtkSource.File.New();
file.SetLocation(Gio.FileHelper.NewForPath(path));

var loader = FileLoader.New(buffer, file);
Exception? error = null;
var loaded = false;
loader.LoadAsync(0, null, null, (_, result) =>
{
	// Exceptions from LoadFinish are caught and stored instead of escaping the callback. loaded is
	// set either way, so Wait also returns on failure.
	try { loader.LoadFinish(result); } catch (Exception e) { error = e; }
	loaded = true;
});
Wait(() => loaded);
if (error != null)
{
	Console.Error.WriteLine($"cannot load {path}: {error.Message}");
	return 1;
}
Console.WriteLine($"loaded {path}: encoding {GtkSource.Internal.Encoding.GetCharset(loader.GetEncoding().Handle).ConvertToString()}, newline type {loader.GetNewlineType()}");

var settings = SearchSettings.New();
settings.SearchText = word;
var search = SearchContext.New(buffer, settings);
// A negative count means the search has not finished counting. The main context runs until a count
// of zero or more is ready.
Wait(() => search.GetOccurrencesCount() >= 0);
Console.WriteLine($"found '{word}' {search.GetOccurrencesCount()} times");
var replaced = search.ReplaceAll(replacement, -1);
Console.WriteLine($"replaced {replaced} with '{replacement}'");

var saver = FileSaver.New(buffer, file);
var saved = false;
saver.SaveAsync(0, null, null, (_, result) =>
{
	// error is still null here, because a load failure already returned. Any value seen after
	// saving therefore comes from SaveFinish.
	try { saver.SaveFinish(result); } catch (Exception e) { error = e; }
	saved = true;
});
Wait(() => saved);
if (error != null)
{
	Console.Error.WriteLine($"cannot save {path}: {error.Message}");
	return 1;
}
Console.WriteLine($"saved {path}");
return 0;
