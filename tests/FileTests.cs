/*
 * Tests loading and saving through the file loader and saver, each test working in a fresh temp
 * folder that Dispose removes. Run drives an asynchronous start call: it captures the result in
 * the callback, then iterates the main loop until that result arrives. The matching Finish call
 * then consumes the result. SaveGzipCrLf writes a gzip file with CRLF lines, which both the save
 * test and the load test read back. FileAt builds a File whose location is a local path.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace GtkSource.Tests;

public class FileTests : IDisposable
{
	/// <summary>
	/// xUnit makes a new instance for each test, so every test gets its own folder, which Dispose
	/// deletes recursively.
	/// </summary>
	readonly string folder = Directory.CreateTempSubdirectory("gtksource-file-tests").FullName;

	public FileTests() => Native.Init();

	public void Dispose() => Directory.Delete(folder, true);

	/// <summary>
	/// Reads the charset name of an encoding natively, so tests compare plain strings.
	/// </summary>
	static string Charset(Encoding encoding) => Internal.Encoding.GetCharset(encoding.Handle).ConvertToString();

	/// <summary>Runs an asynchronous call on the main context and hands back its result.</summary>
	static Gio.AsyncResult Run(Action<Gio.AsyncReadyCallback> start)
	{
		// The result stays null until the callback runs on the main loop. RunUntil fails the test
		// if it never arrives before its timeout.
		Gio.AsyncResult? result = null;
		start((_, res) => result = res);
		Native.RunUntil(() => result is not null);
		return result!;
	}

	static File FileAt(string path)
	{
		var file = File.New();
		file.SetLocation(Gio.FileHelper.NewForPath(path));
		return file;
	}

	/// <summary>
	/// Starts a load with no progress callback and returns what LoadFinish reports.
	/// </summary>
	static bool Load(FileLoader loader) => loader.LoadFinish(Run(done => loader.LoadAsync(0, null, null, done)));

	string SaveGzipCrLf(string text)
	{
		var path = Path.Combine(folder, "saved.txt.gz");
		var saver = FileSaver.New(Native.Buffer(text), FileAt(path));
		// Both settings are made before saving, so the file on disk differs from the buffer in
		// line endings and in compression.
		saver.NewlineType = NewlineType.CrLf;
		saver.CompressionType = CompressionType.Gzip;
		Assert.True(saver.SaveFinish(Run(done => saver.SaveAsync(0, null, null, done))));
		return path;
	}

	[Fact]
	public void SaveWritesGzipWithCrLfLines()
	{
		var path = SaveGzipCrLf("one\ntwo");

		using var unzipped = new StreamReader(new GZipStream(System.IO.File.OpenRead(path), CompressionMode.Decompress));
		// The buffer had no final newline, yet the saved text ends with CRLF: the saver adds a
		// trailing line ending.
		Assert.Equal("one\r\ntwo\r\n", unzipped.ReadToEnd());
	}

	[Fact]
	public void LoadDetectsNewlineCompressionAndEncoding()
	{
		var path = SaveGzipCrLf("one\ntwo");
		var buffer = Native.Buffer("");
		var file = FileAt(path);
		var loader = FileLoader.New(buffer, file);
		long progress = 0;

		// The progress callback keeps the latest current count. The test only needs it to have run
		// at least once with a positive value.
		Assert.True(loader.LoadFinish(Run(done => loader.LoadAsync(0, null, (current, _) => progress = current, done))));

		// The CR stays before the inner newline, but the final CRLF that the saver added is gone
		// from the loaded text.
		Assert.Equal("one\r\ntwo", buffer.Text);
		Assert.True(progress > 0);
		Assert.Equal(NewlineType.CrLf, loader.GetNewlineType());
		Assert.Equal(CompressionType.Gzip, loader.GetCompressionType());
		// The File reports the same detected newline type, compression and encoding as the loader.
		Assert.Equal(NewlineType.CrLf, file.GetNewlineType());
		Assert.Equal(CompressionType.Gzip, file.GetCompressionType());
		Assert.Equal("UTF-8", Charset(file.GetEncoding()));
	}

	[Fact]
	public void LoadDecodesWithACandidateEncoding()
	{
		var path = Path.Combine(folder, "latin.txt");
		// Valid UTF-8 as well, so only the candidate list makes the loader read it as Latin-9.
		System.IO.File.WriteAllBytes(path, new byte[] { 0x63, 0x61, 0x66, 0xC3, 0xA9 });
		var buffer = Native.Buffer("");
		var loader = FileLoader.New(buffer, FileAt(path));
		var latin9 = Functions.EncodingGetFromCharset("ISO-8859-15")!;
		var utf8 = Functions.EncodingGetUtf8()!;
		// Latin-9 is listed ahead of UTF-8, and the assertions below expect the loader to settle
		// on it.
		loader.SetCandidateEncodings(new GLib.SList(new[] { latin9.Handle.DangerousGetHandle(), utf8.Handle.DangerousGetHandle() }));

		Assert.True(Load(loader));

		Assert.Equal("cafÃ©", buffer.Text);
		Assert.Equal("ISO-8859-15", Charset(loader.GetEncoding()));
	}

	[Fact]
	public void LoadReadsFromAStream()
	{
		var buffer = Native.Buffer("");
		var stream = Gio.MemoryInputStream.NewFromData(System.Text.Encoding.UTF8.GetBytes("from a stream"));
		// A stream loader still takes a File, here one with no location set.
		var loader = FileLoader.NewFromStream(buffer, File.New(), stream);

		Assert.True(Load(loader));

		Assert.Equal("from a stream", buffer.Text);
	}

	[Fact]
	public void SaveWithTargetWritesTheTargetAndMovesTheFile()
	{
		var path = Path.Combine(folder, "first.txt");
		var target = Path.Combine(folder, "second.txt");
		var file = FileAt(path);
		var saver = FileSaver.NewWithTarget(Native.Buffer("text"), file, Gio.FileHelper.NewForPath(target));

		Assert.True(saver.SaveFinish(Run(done => saver.SaveAsync(0, null, null, done))));

		// The target path is written with a trailing newline added, and afterwards the File's
		// location is the target instead of the first path.
		Assert.Equal("text\n", System.IO.File.ReadAllText(target));
		Assert.Equal(target, file.GetLocation().GetPath());
	}

	[Fact]
	public void CheckFileOnDiskSeesChangesAndDeletion()
	{
		var path = Path.Combine(folder, "disk.txt");
		System.IO.File.WriteAllText(path, "on disk\n");
		var file = FileAt(path);
		// The file is loaded first, and CheckFileOnDisk is only called after that load.
		Assert.True(Load(FileLoader.New(Native.Buffer(""), file)));

		file.CheckFileOnDisk();
		Assert.True(file.IsLocal());
		Assert.False(file.IsDeleted());
		Assert.False(file.IsExternallyModified());
		Assert.False(file.IsReadonly());

		// Moving the modification time an hour ahead makes the copy on disk look changed since the
		// load.
		System.IO.File.SetLastWriteTimeUtc(path, DateTime.UtcNow.AddHours(1));
		file.CheckFileOnDisk();
		Assert.True(file.IsExternallyModified());

		System.IO.File.Delete(path);
		file.CheckFileOnDisk();
		Assert.True(file.IsDeleted());
	}

	[Fact]
	public void LoadingAMissingFileThrows()
	{
		var loader = FileLoader.New(Native.Buffer(""), FileAt(Path.Combine(folder, "missing.txt")));

		// A missing file surfaces as a GException thrown out of Load.
		Assert.Throws<GLib.GException>(() => Load(loader));
	}
}
