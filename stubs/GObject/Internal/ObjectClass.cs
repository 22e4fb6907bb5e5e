// Stand-in for the managed GObject runtime: the GObjectClass wrapper type. The bindings only name
// it (a `using static` target); its layout is ObjectClassData.
namespace GObject.Internal
{
	public static class ObjectClass
	{
	}
}
