// Stand-in for the managed GObject runtime: GSettingsBindFlags of libgio.
namespace Gio
{
	[System.Flags]
	public enum SettingsBindFlags
	{
		Default = 0,
		Get = 1,
		Set = 2,
		NoSensitivity = 4,
		GetNoChanges = 8,
		InvertBoolean = 16
	}
}
