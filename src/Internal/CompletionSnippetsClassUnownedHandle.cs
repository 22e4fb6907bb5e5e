/*
 * Wraps a borrowed pointer to a CompletionSnippetsClassData block, which this handle never frees.
 * Copy duplicates the struct into GLib memory held by an owned handle.
 */
#nullable enable

using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	public class CompletionSnippetsClassUnownedHandle : CompletionSnippetsClassHandle {
		public CompletionSnippetsClassUnownedHandle (nint ptr) : base (false)
		{
			SetHandle (ptr);
		}

		public CompletionSnippetsClassOwnedHandle Copy ()
		{
			var size = Marshal.SizeOf<CompletionSnippetsClassData>();
			return new CompletionSnippetsClassOwnedHandle (GLib.Functions.Memdup2(handle, (nuint) size));
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
}
