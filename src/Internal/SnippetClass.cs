/*
 * Empty class with no members. The class handles operate on SnippetClassData instead.
 */
namespace GtkSource.Internal
{
    public class SnippetClass
    {
    }
}
