/*
 * Checks that the python3 language from the native manager reports its id, name, section, globs,
 * MIME types and style names, through both getter methods and properties.
 */
namespace GtkSource.Tests;

public class LanguageTests
{
	public LanguageTests() => Native.Init();

	[Fact]
	public void LanguageDescribesItself()
	{
		var language = Native.Language("python3");

		Assert.Equal("python3", language.GetId());
		Assert.Equal("python3", language.Id);
		Assert.Equal("Python", language.GetName());
		Assert.Equal(language.GetName(), language.Name);
		Assert.Equal("Script", language.Section);
		Assert.False(language.Hidden);
		Assert.Contains("*.py", language.GetGlobs());
		Assert.Contains("text/x-python", language.GetMimeTypes());
		Assert.Contains("python3:string", language.GetStyleIds());
		Assert.Equal("String", language.GetStyleName("python3:string"));
	}
}
