namespace GtkSource {
	/// <summary>
	/// Marks a member that needs at least the given release of the native library.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.All)]
	public sealed class VersionAttribute : System.Attribute {
		public VersionAttribute(string version) { }
	}
}
