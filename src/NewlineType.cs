namespace GtkSource {
	/// <summary>
	/// The line ending a file uses: LF, CR, or CR followed by LF.
	/// </summary>
	public enum NewlineType {
		Lf = 0,
		Cr = 1,
		CrLf = 2
	}
}
