#nullable enable
using static GObject.Internal.InstanceCache;
using System;

namespace GtkSource
{
	/// <summary>
	/// <para><see cref="GtkSource.HoverProvider"/> allows inserting information to a
	/// <see cref="GtkSource.HoverDisplay"/>.</para>
	/// </summary>
	public interface HoverProvider : GObject.NativeObject, GObject.GTypeProvider
	{
		/// <summary>
		/// <para>Finishes a populate operation.</para>
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if information was inserted successfully.
		/// </returns>
		bool PopulateFinish(Gio.AsyncResult result);

		/// <summary>
		/// Explicit static member, so generic code constrained on GTypeProvider can look up the
		/// interface GType without an instance.
		/// </summary>
		static GObject.Type GObject.GTypeProvider.GetGType() => Internal.HoverProvider.GetGType();
	}
}
