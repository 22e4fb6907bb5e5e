// Usage: dotnet run --project example -- FILE WORD REPLACEMENT
using System;
using GtkSource;

if (args.Length != 3)
{
	Console.Error.WriteLine("usage: Example FILE WORD REPLACEMENT");
	return 2;
}

Functions.Init();
Console.WriteLine($"GtkSourceView {Functions.GetMajorVersion()}.{Functions.GetMinorVersion()}.{Functions.GetMicroVersion()}");
var utf8 = Functions.EncodingGetUtf8()!;
Console.WriteLine($"UTF-8 charset: {GtkSource.Internal.Encoding.GetCharset(utf8.Handle).ConvertToString()}");
return 0;
