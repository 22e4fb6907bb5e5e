// Stand-in for the managed GObject runtime: GdkModifierType, the modifier keys held during a key
// event, as libgtk-4 defines them.
using System;

namespace Gdk
{
	[Flags]
	public enum ModifierType : uint
	{
		NoModifierMask = 0
	}
}
