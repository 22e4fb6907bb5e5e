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
		AltMask = 1 << 3,
		Button1Mask = 1 << 8,
		Button2Mask = 1 << 9,
		Button3Mask = 1 << 10,
		Button4Mask = 1 << 11,
		Button5Mask = 1 << 12,
		SuperMask = 1 << 26,
		HyperMask = 1 << 27,
		MetaMask = 1 << 28
	}
}
