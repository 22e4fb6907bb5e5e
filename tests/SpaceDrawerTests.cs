namespace GtkSource.Tests;

public class SpaceDrawerTests
{
	public SpaceDrawerTests() => Native.Init();

	[Fact]
	public void TypesAreKeptPerLocation()
	{
		var drawer = Internal.SpaceDrawer.New();
		Internal.SpaceDrawer.SetTypesForLocations(drawer, SpaceLocationFlags.Leading, SpaceTypeFlags.Space | SpaceTypeFlags.Tab);
		Internal.SpaceDrawer.SetTypesForLocations(drawer, SpaceLocationFlags.Trailing, SpaceTypeFlags.Tab | SpaceTypeFlags.Newline);

		Assert.Equal(SpaceTypeFlags.Space | SpaceTypeFlags.Tab, Internal.SpaceDrawer.GetTypesForLocations(drawer, SpaceLocationFlags.Leading));
		Assert.Equal(SpaceTypeFlags.Tab, Internal.SpaceDrawer.GetTypesForLocations(drawer, SpaceLocationFlags.Leading | SpaceLocationFlags.Trailing));

		Assert.False(Internal.SpaceDrawer.GetEnableMatrix(drawer));
		Internal.SpaceDrawer.SetEnableMatrix(drawer, true);
		Assert.True(Internal.SpaceDrawer.GetEnableMatrix(drawer));
		GObject.Internal.Object.Unref(drawer);
	}
}
