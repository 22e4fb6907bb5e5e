using System;

namespace GtkSource {
	/// <summary>
	/// Managed wrapper for a boxed GtkSourceEncoding. It owns its copy of the native value.
	/// </summary>
	public sealed class Encoding
	{
		public GtkSource.Internal.EncodingOwnedHandle Handle { get; }

		public Encoding(GtkSource.Internal.EncodingOwnedHandle handle)
		{
			this.Handle = handle;
		}
	}
}
