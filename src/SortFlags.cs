namespace GtkSource {
	/// <summary>
	/// Options for Buffer.SortLines.
	/// </summary>
	[System.Flags]
	public enum SortFlags {
		None = 0,
		CaseSensitive = 1,
		ReverseOrder = 2,
		RemoveDuplicates = 4
	}
}
