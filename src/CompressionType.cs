namespace GtkSource {
	/// <summary>
	/// The compression of a file's contents on disk.
	/// </summary>
	public enum CompressionType {
		None = 0,
		Gzip = 1
	}
}
