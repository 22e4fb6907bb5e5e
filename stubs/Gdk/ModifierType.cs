// Stand-in for the managed GObject runtime: GdkModifierType, the modifier keys held during a key
// event, as libgtk-4 defines them.
using System;

namespace Gdk
{
	[Flags]
	public enum ModifierType : uint
	{
		NoModifierMask = 0,
		ShiftMask = 1 << 0,
		LockMask = 1 << 1,
		ControlMask = 1 << 2,
		AltMask = 1 << 3
	}
}
