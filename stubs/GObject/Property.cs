// Stand-in for the managed GObject runtime: a named GObject property read and written through a
// GValue of the property's own type.
namespace GObject
{
	public class Property<T, TObject>
	{
		public string Name { get; }

		public Property(string name, string managedName)
		{
			Name = name;
		}

		public T Get(TObject obj) => (T) Value.GetProperty(((Object) (object) obj!).Handle.DangerousGetHandle(), Name, typeof(T))!;

		public void Set(TObject obj, T value) => Value.SetProperty(((Object) (object) obj!).Handle.DangerousGetHandle(), Name, value);
	}
}
