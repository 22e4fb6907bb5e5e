/*
 * Checks that a space drawer keeps the whitespace types set for each location, that a query over
 * several locations returns the types they share, and that its matrix can be moved to a second
 * drawer.
 */
namespace GtkSource.Tests;

public class SpaceDrawerTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so native setup runs before every test.
	/// </summary>
	public SpaceDrawerTests() => Native.Init();

	[Fact]
	public void TypesAreKeptPerLocation()
	{
		var drawer = Internal.SpaceDrawer.New();
		Internal.SpaceDrawer.SetTypesForLocations(drawer, SpaceLocationFlags.Leading, SpaceTypeFlags.Space | SpaceTypeFlags.Tab);
		Internal.SpaceDrawer.SetTypesForLocations(drawer, SpaceLocationFlags.Trailing, SpaceTypeFlags.Tab | SpaceTypeFlags.Newline);

		Assert.Equal(SpaceTypeFlags.Space | SpaceTypeFlags.Tab, Internal.SpaceDrawer.GetTypesForLocations(drawer, SpaceLocationFlags.Leading));
		// Leading holds Space|Tab and Trailing holds Tab|Newline, so asking for both returns their
		// common type, Tab.
		Assert.Equal(SpaceTypeFlags.Tab, Internal.SpaceDrawer.GetTypesForLocations(drawer, SpaceLocationFlags.Leading | SpaceLocationFlags.Trailing));

		// A fresh drawer starts with the matrix disabled.
		Assert.False(Internal.SpaceDrawer.GetEnableMatrix(drawer));
		Internal.SpaceDrawer.SetEnableMatrix(drawer, true);
		Assert.True(Internal.SpaceDrawer.GetEnableMatrix(drawer));

		var copy = Internal.SpaceDrawer.New();
		var matrix = Internal.SpaceDrawer.GetMatrix(drawer);
		Internal.SpaceDrawer.SetMatrix(copy, matrix);
		// The matrix is disposed before the copy is checked, so the assertions rely on SetMatrix
		// having stored the types in copy.
		matrix.Dispose();
		Assert.Equal(SpaceTypeFlags.Space | SpaceTypeFlags.Tab, Internal.SpaceDrawer.GetTypesForLocations(copy, SpaceLocationFlags.Leading));
		Assert.Equal(SpaceTypeFlags.Tab | SpaceTypeFlags.Newline, Internal.SpaceDrawer.GetTypesForLocations(copy, SpaceLocationFlags.Trailing));
		// Each drawer from New is released with Unref.
		GObject.Internal.Object.Unref(copy);
		GObject.Internal.Object.Unref(drawer);
	}
}
