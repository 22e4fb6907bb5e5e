/*
 * Tests the hover delay, the ordering of children in a hover display, and the view's indenter
 * trigger. Child order is read back through GTK sibling pointers, starting from the parent of the
 * first appended widget.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Tests;

public class HoverTests
{
	public HoverTests() => Native.Init();

	[DllImport("libgtk-4.so.1")] static extern IntPtr gtk_widget_get_parent(IntPtr widget);
	[DllImport("libgtk-4.so.1")] static extern IntPtr gtk_widget_get_first_child(IntPtr widget);
	[DllImport("libgtk-4.so.1")] static extern IntPtr gtk_widget_get_next_sibling(IntPtr widget);
	[DllImport("libgtksourceview-5.so.0")] static extern IntPtr gtk_source_view_get_indenter(IntPtr view);

	static IntPtr Ptr(GObject.Object obj) => obj.Handle.DangerousGetHandle();

	[Fact]
	public void HoverKeepsItsDelay()
	{
		var hover = Hover.NewWithProperties(Array.Empty<GObject.ConstructArgument>());
		hover.HoverDelay = 250;

		Assert.Equal(250u, hover.HoverDelay);
	}

	[Fact]
	public void HoverDisplayOrdersItsChildren()
	{
		var display = HoverDisplay.NewWithProperties(Array.Empty<GObject.ConstructArgument>());
		// Text renderers serve here only as ordinary widgets to place in the display.
		var (a, b, c) = (GutterRendererText.New(), GutterRendererText.New(), GutterRendererText.New());

		display.Append(a);
		display.Prepend(b);
		// Append a, prepend b, insert c after b: the order becomes b, c, a.
		display.InsertAfter(c, b);
		// The container holding the children is found as a's parent.
		var box = gtk_widget_get_parent(Ptr(a));
		Assert.Equal(Ptr(b), gtk_widget_get_first_child(box));
		Assert.Equal(Ptr(c), gtk_widget_get_next_sibling(Ptr(b)));
		Assert.Equal(Ptr(a), gtk_widget_get_next_sibling(Ptr(c)));

		// Removing c detaches it, and b is then followed directly by a.
		display.Remove(c);
		Assert.Equal(IntPtr.Zero, gtk_widget_get_parent(Ptr(c)));
		Assert.Equal(Ptr(a), gtk_widget_get_next_sibling(Ptr(b)));
	}

	[Fact]
	public void ViewIndenterTriggersOnReturn()
	{
		var buffer = Native.Buffer("if (x) {\n}");
		var view = View.NewWithProperties(new[] { new GObject.ConstructArgument("buffer", buffer) });
		var indenter = IndenterHelper.NewFromPointer(gtk_source_view_get_indenter(Ptr(view)), false);
		// "if (x) {" is eight characters, so offset 8 is the end of the first line, at the
		// newline.
		var lineEnd = buffer.GetIterAtOffset(8);

		Assert.True(indenter.IsTrigger(view, lineEnd, Gdk.ModifierType.NoModifierMask, 0xff0d));
		// The same position with the letter a as keyval is not a trigger.
		Assert.False(indenter.IsTrigger(view, lineEnd, Gdk.ModifierType.NoModifierMask, 'a'));
	}
}
