/*
 * Tests gutters, their text and pixbuf renderers, and the per-frame lines object. Layout is
 * checked with direct GTK calls: X allocates the gutter at 100 by 100 and reads back a renderer's
 * x. Because each renderer requests 10 pixels of width, renderer order shows up as x position. The
 * last test puts a view in a real window and waits on the main loop until a renderer's query-data
 * handler has run.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Tests;

public class GutterTests
{
	public GutterTests() => Native.Init();

	[StructLayout(LayoutKind.Sequential)]
	struct Allocation { public int X, Y, Width, Height; }

	[DllImport("libgtk-4.so.1")] static extern IntPtr gtk_widget_get_parent(IntPtr widget);
	[DllImport("libgtk-4.so.1")] static extern IntPtr gtk_widget_get_first_child(IntPtr widget);
	[DllImport("libgtk-4.so.1")] static extern void gtk_widget_set_size_request(IntPtr widget, int width, int height);
	[DllImport("libgtk-4.so.1")] static extern void gtk_widget_size_allocate(IntPtr widget, ref Allocation allocation, int baseline);
	[DllImport("libgtk-4.so.1")] static extern void gtk_widget_get_allocation(IntPtr widget, out Allocation allocation);
	[DllImport("libgdk_pixbuf-2.0.so.0")] static extern int gdk_pixbuf_get_width(IntPtr pixbuf);

	static IntPtr Ptr(GObject.Object obj) => obj.Handle.DangerousGetHandle();

	/// <summary>
	/// A gutter on the left window of a view created with no properties.
	/// </summary>
	static Gutter LeftGutter() => Gutter.NewWithProperties(new[]
	{
		new GObject.ConstructArgument("view", View.NewWithProperties(Array.Empty<GObject.ConstructArgument>())),
		new GObject.ConstructArgument("window-type", Gtk.TextWindowType.Left)
	});

	/// <summary>Lays the gutter out and gives the x of a renderer: renderers are placed in their order.</summary>
	static int X(Gutter gutter, GutterRenderer renderer)
	{
		// X and Y are zero, so renderer positions come out relative to the gutter's origin.
		var area = new Allocation { Width = 100, Height = 100 };
		// A baseline of -1 means none is given.
		gtk_widget_size_allocate(Ptr(gutter), ref area, -1);
		gtk_widget_get_allocation(Ptr(renderer), out var allocation);
		return allocation.X;
	}

	[Fact]
	public void GutterInsertsReordersAndRemovesRenderers()
	{
		var gutter = LeftGutter();
		var text = GutterRendererText.New();
		var pixbuf = GutterRendererPixbuf.New();
		// Fixed 10 by 10 requests make the positions predictable.
		gtk_widget_set_size_request(Ptr(text), 10, 10);
		gtk_widget_set_size_request(Ptr(pixbuf), 10, 10);

		Assert.True(gutter.Insert(text, 0));
		Assert.True(gutter.Insert(pixbuf, 1));
		Assert.Equal(Ptr(gutter), gtk_widget_get_parent(Ptr(pixbuf)));
		// Text at position 0 covers x 0 to 10, so pixbuf at position 1 starts at 10.
		Assert.Equal(10, X(gutter, pixbuf));

		// Moving pixbuf to position 0 swaps the pair: pixbuf at 0, text at 10.
		gutter.Reorder(pixbuf, 0);
		Assert.Equal(0, X(gutter, pixbuf));
		Assert.Equal(10, X(gutter, text));

		gutter.Remove(pixbuf);
		Assert.Equal(IntPtr.Zero, gtk_widget_get_parent(Ptr(pixbuf)));
		// Once removed, the renderer has no parent and text is the gutter's first child.
		Assert.Equal(Ptr(text), gtk_widget_get_first_child(Ptr(gutter)));
	}

	[Fact]
	public void TextRendererSetsTextAndMarkupAndMeasures()
	{
		var renderer = GutterRendererText.New();
		LeftGutter().Insert(renderer, 0);

		// A length of -1 means the string is read to its end.
		renderer.SetText("42", -1);
		Assert.Equal("42", renderer.Text);
		renderer.SetMarkup("<b>7</b>", -1);
		Assert.Equal("<b>7</b>", renderer.Markup);

		renderer.Measure("1234", out var width, out var height);
		Assert.True(width > 0);
		Assert.True(height > 0);
	}

	[Fact]
	public void PixbufRendererHoldsPixbufIconNamePaintableAndGicon()
	{
		var renderer = GutterRendererPixbuf.New();
		// A new pixbuf renderer starts with no pixbuf and no icon.
		Assert.Null(renderer.GetPixbuf());
		Assert.Null(renderer.GetGicon());

		var pixbuf = GdkPixbuf.Pixbuf.New(true, 16, 16);
		renderer.SetPixbuf(pixbuf);
		// The width is read natively from the returned pixbuf and matches the 16 it was created
		// with.
		Assert.Equal(16, gdk_pixbuf_get_width(Ptr(renderer.GetPixbuf()!)));

		renderer.SetIconName("document-open");
		Assert.Equal("document-open", renderer.GetIconName());

		var paintable = Gdk.PaintableHelper.NewTextureForPixbuf(pixbuf);
		renderer.SetPaintable(paintable);
		Assert.Same(paintable, renderer.GetPaintable());

		var icon = Gio.IconHelper.NewThemed("edit-copy");
		renderer.SetGicon(icon);
		Assert.Same(icon, renderer.GetGicon());
	}

	[Fact]
	public void RendererAccessibilityMembersWork()
	{
		var renderer = GutterRendererPixbuf.New();
		// The role starts as Widget, and setting the property changes what the getter returns.
		Assert.Equal(Gtk.AccessibleRole.Widget, renderer.GetAccessibleRole());
		renderer.AccessibleRole = Gtk.AccessibleRole.Img;
		Assert.Equal(Gtk.AccessibleRole.Img, renderer.GetAccessibleRole());

		// A renderer created in code reports no buildable id.
		Assert.Null(renderer.GetBuildableId());
	}

	[DllImport("libgtksourceview-5.so.0")] static extern IntPtr gtk_source_view_get_gutter(IntPtr view, Gtk.TextWindowType windowType);
	[DllImport("libgtk-4.so.1")] static extern IntPtr gtk_window_new();
	[DllImport("libgtk-4.so.1")] static extern void gtk_window_set_child(IntPtr window, IntPtr child);
	[DllImport("libgtk-4.so.1")] static extern void gtk_window_present(IntPtr window);
	[DllImport("libgtk-4.so.1")] static extern void gtk_window_destroy(IntPtr window);

	[Fact]
	public void DrawnLinesSpanTheBufferAndCarryClasses()
	{
		var view = View.NewWithProperties(new[] { new GObject.ConstructArgument("buffer", Native.Buffer("one\ntwo\nthree")) });
		var renderer = GutterRendererText.New();
		gtk_widget_set_size_request(Ptr(renderer), 10, 10);
		// The renderer goes into the view's own left gutter, fetched natively, at position 0.
		Gutter.NewFromPointer(gtk_source_view_get_gutter(Ptr(view), Gtk.TextWindowType.Left), false).Insert(renderer, 0);
		(uint First, uint Last, bool Added, bool Removed)? seen = null;
		// Connected by the signal's native name; args.Args[1] carries the lines object.
		new GObject.Signal<GutterRenderer, GObject.SignalArgs>("query-data", "OnQueryData").Connect(renderer, (_, args) =>
		{
			// The lines object lives only while the frame is drawn, so it is read here.
			var lines = GObject.SignalArgs.Extract<GutterLines>(args.Args[1]);
			lines.AddClass(1, "marked");
			var added = lines.HasClass(1, "marked");
			lines.RemoveClass(1, "marked");
			seen ??= (lines.GetFirst(), lines.GetLast(), added, !lines.HasClass(1, "marked"));
		});
		var window = gtk_window_new();
		gtk_window_set_child(window, Ptr(view));
		// The handler only runs once the window is presented and the view draws, which RunUntil
		// waits for.
		gtk_window_present(window);

		Native.RunUntil(() => seen != null);
		gtk_window_destroy(window);

		Assert.Equal((0u, 2u, true, true), seen);
	}
}
