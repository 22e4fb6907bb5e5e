/*
 * Empty class with no members. The class handles operate on SnippetChunkClassData instead.
 */
namespace GtkSource.Internal
{
    public class SnippetChunkClass
    {
    }
}
