/*
 * Tests print compositor settings through internal calls on a raw pointer. The test therefore
 * releases the compositor itself with Unref at the end.
 */
namespace GtkSource.Tests;

public class PrintCompositorTests
{
	public PrintCompositorTests() => Native.Init();

	[Fact]
	public void LayoutSettingsAreKept()
	{
		var buffer = Native.Buffer("line one\nline two\n");
		var compositor = Internal.PrintCompositor.New(buffer.Handle.DangerousGetHandle());

		// Both font-name string handles are scoped with using and disposed right after their call.
		using (var font = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create("Monospace 9"))
			Internal.PrintCompositor.SetBodyFontName(compositor, font);
		using (var font = Internal.PrintCompositor.GetBodyFontName(compositor))
			Assert.Equal("Monospace 9", font.ConvertToString());

		Internal.PrintCompositor.SetTopMargin(compositor, 25.4, Gtk.Unit.Mm);
		// 25.4 mm is one inch, so the margin read back in inches equals 1.0 to six decimal places.
		Assert.Equal(1.0, Internal.PrintCompositor.GetTopMargin(compositor, Gtk.Unit.Inch), 6);

		Internal.PrintCompositor.SetTabWidth(compositor, 4);
		Internal.PrintCompositor.SetWrapMode(compositor, Gtk.WrapMode.Word);
		Internal.PrintCompositor.SetPrintLineNumbers(compositor, 5);
		Assert.Equal(4u, Internal.PrintCompositor.GetTabWidth(compositor));
		Assert.Equal(Gtk.WrapMode.Word, Internal.PrintCompositor.GetWrapMode(compositor));
		Assert.Equal(5u, Internal.PrintCompositor.GetPrintLineNumbers(compositor));
		// The compositor hands back the same buffer pointer it was created with.
		Assert.Equal(buffer.Handle.DangerousGetHandle(), Internal.PrintCompositor.GetBuffer(compositor));
		GObject.Internal.Object.Unref(compositor);
	}
}
