namespace GtkSource {
	/// <summary>
	/// Options for FileSaver.
	/// </summary>
	[System.Flags]
	public enum FileSaverFlags {
		None = 0,
		IgnoreInvalidChars = 1,
		IgnoreModificationTime = 2,
		CreateBackup = 4
	}
}
