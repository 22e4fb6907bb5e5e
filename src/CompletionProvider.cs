#nullable enable
using System;

namespace GtkSource
{
	/// <summary>
	/// <para><see cref="GtkSource.CompletionProvider"/> supplies proposals to a
	/// <see cref="GtkSource.Completion"/>.</para>
	/// </summary>
	public interface CompletionProvider : GObject.NativeObject, GObject.GTypeProvider
	{
		/// <summary>
		/// Explicit static member, so generic code constrained on GTypeProvider can look up the
		/// interface GType without an instance.
		/// </summary>
		static GObject.Type GObject.GTypeProvider.GetGType() => Internal.CompletionProvider.GetGType();
	}
}
