namespace GtkSource {
	/// <summary>
	/// Places in a line where a SpaceDrawer draws white space.
	/// </summary>
	[System.Flags]
	public enum SpaceLocationFlags {
		None = 0,
		Leading = 1,
		InsideText = 2,
		Trailing = 4,
		All = 7
	}
}
