/*
 * Empty class that only declares a public parameterless constructor.
 */
namespace GtkSource.Internal {
	public class PrintCompositorClass {
		public PrintCompositorClass () {}
	}
}
