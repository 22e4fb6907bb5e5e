/*
 * Declares an empty class with no members or native bindings.
 */
namespace GtkSource.Internal {
	public class SnippetManagerClass
	{
	}
}
