namespace GtkSource {
	/// <summary>
	/// Which part of a line a gutter renderer aligns to when the line wraps over several rows.
	/// </summary>
	public enum GutterRendererAlignmentMode {
		Cell = 0,
		First = 1,
		Last = 2
	}
}
