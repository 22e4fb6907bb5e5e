namespace GtkSource {
	/// <summary>
	/// Runs a slice of work until the deadline (in monotonic microseconds). Returning true keeps
	/// the callback scheduled, false removes it.
	/// </summary>
	public delegate bool SchedulerCallback(long deadline);
}
