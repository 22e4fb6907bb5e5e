#nullable enable

using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	/// <summary>
	/// Base for handles to a CompletionSnippetsClassData block; equality and hashing go by
	/// address, not by contents.
	/// </summary>
	public abstract class CompletionSnippetsClassHandle : SafeHandle {
		public sealed override bool IsInvalid { get => handle == IntPtr.Zero; }

		protected CompletionSnippetsClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) { }

		public bool Equals (CompletionSnippetsClassHandle? other)
		{
			if (other is null) {
				return false;
			}
			return ReferenceEquals (this, other) || handle.Equals (other.handle);
		}

		public override bool Equals (object? obj) => obj is CompletionSnippetsClassHandle other && Equals (other);

		public override int GetHashCode () => handle.GetHashCode ();
	}
}
