namespace GtkSource {
	/// <summary>
	/// The column of a completion row that a CompletionCell renders.
	/// </summary>
	public enum CompletionColumn {
		Icon = 0,
		Before = 1,
		TypedText = 2,
		After = 3,
		Comment = 4,
		Details = 5
	}
}
