namespace GtkSource {
	/// <summary>
	/// Makes the mount operation used when the file's location has to be mounted; userdata is the
	/// pointer given with the factory.
	/// </summary>
	public delegate Gio.MountOperation MountOperationFactory(File file, System.IntPtr userdata);
}
