/*
 * Tests a region of text offsets on a buffer. The local Apply helper turns offsets into iterators
 * for adding and subtracting subregions, and a region iterator then walks what remains.
 */
using System.Collections.Generic;

namespace GtkSource.Tests;

public class RegionTests
{
	public RegionTests() => Native.Init();

	[Fact]
	public void SubregionsAreAddedSubtractedAndWalked()
	{
		var buffer = Native.Buffer("0123456789abcdef");
		var region = Internal.Region.New(buffer.Handle.DangerousGetHandle());
		void Apply(System.Action<System.IntPtr, Gtk.Internal.TextIterHandle, Gtk.Internal.TextIterHandle> call, int start, int end)
			=> call(region, buffer.GetIterAtOffset(start).Handle, buffer.GetIterAtOffset(end).Handle);

		Assert.True(Internal.Region.IsEmpty(region));
		Apply(Internal.Region.AddSubregion, 2, 4);
		Apply(Internal.Region.AddSubregion, 8, 12);
		// Adding 2–4 and 8–12, then subtracting 3–9, leaves 2–3 and 9–12.
		Apply(Internal.Region.SubtractSubregion, 3, 9);

		var walked = new List<(int, int)>();
		using var iter = Internal.RegionIterOwnedHandle.Create();
		// The iterator starts at the first subregion, and Next advances it until IsEnd.
		for (Internal.Region.GetStartRegionIter(region, iter); !Internal.RegionIter.IsEnd(iter); Internal.RegionIter.Next(iter))
		{
			var (start, end) = (new Gtk.TextIter(), new Gtk.TextIter());
			Assert.True(Internal.RegionIter.GetSubregion(iter, start.Handle, end.Handle));
			walked.Add((start.Offset, end.Offset));
		}
		Assert.Equal(new[] { (2, 3), (9, 12) }, walked);

		var (first, last) = (new Gtk.TextIter(), new Gtk.TextIter());
		Assert.True(Internal.Region.GetBounds(region, first.Handle, last.Handle));
		// The bounds run from the first start to the last end, covering the gap between them.
		Assert.Equal((2, 12), (first.Offset, last.Offset));
		Assert.False(Internal.Region.IsEmpty(region));

		// Subtracting the whole 16-character buffer leaves the region empty.
		Apply(Internal.Region.SubtractSubregion, 0, 16);
		Assert.True(Internal.Region.IsEmpty(region));
		GObject.Internal.Object.Unref(region);
	}
}
