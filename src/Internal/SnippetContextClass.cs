/*
 * Empty class with no members. The class handles operate on SnippetContextClassData instead.
 */
namespace GtkSource.Internal
{
    public class SnippetContextClass
    {
    }
}
