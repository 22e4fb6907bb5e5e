// Stand-in for the managed GObject runtime: the home of GObjectClass calls. The bindings import
// it with `using static` and call none of it.
namespace GObject.Internal
{
	public static class ObjectClass
	{
	}
}
