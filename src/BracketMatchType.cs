namespace GtkSource {
	/// <summary>
	/// The outcome of bracket matching reported by Buffer.OnBracketMatched.
	/// </summary>
	public enum BracketMatchType {
		None = 0,
		OutOfRange = 1,
		NotFound = 2,
		Found = 3
	}
}
