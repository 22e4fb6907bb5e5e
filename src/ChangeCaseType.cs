namespace GtkSource {
	/// <summary>
	/// The kind of case conversion that Buffer.ChangeCase performs.
	/// </summary>
	public enum ChangeCaseType {
		Lower = 0,
		Upper = 1,
		Toggle = 2,
		Title = 3
	}
}
