namespace GtkSource {
	/// <summary>
	/// Kinds of white space that a SpaceDrawer draws.
	/// </summary>
	[System.Flags]
	public enum SpaceTypeFlags {
		None = 0,
		Space = 1,
		Tab = 2,
		Newline = 4,
		Nbsp = 8,
		All = 15
	}
}
