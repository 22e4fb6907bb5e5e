#nullable enable
using static GObject.Internal.InstanceCache;
using System;

namespace GtkSource
{
	/// <summary>
	/// <para>Abstract indenter interface</para>
	/// </summary>
	public interface Indenter : GObject.NativeObject, GObject.GTypeProvider
	{
		/// <summary>
		/// <para>Checks whether the key at the given location should trigger indentation.</para>
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if indentation should be triggered
		/// </returns>
		bool IsTrigger(GtkSource.View view, Gtk.TextIter location, Gdk.ModifierType state, uint keyval);

		/// <summary>
		/// Static lookup of the interface GType, usable through GTypeProvider constraints without
		/// any instance.
		/// </summary>
		static GObject.Type GObject.GTypeProvider.GetGType() => Internal.Indenter.GetGType();
	}
}
