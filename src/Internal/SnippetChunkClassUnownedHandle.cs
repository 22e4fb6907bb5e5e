/*
 * Wraps a chunk class struct owned elsewhere. It can produce an owned copy and never frees the
 * struct itself.
 */
using GLib;
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal
{
    public class SnippetChunkClassUnownedHandle : SnippetChunkClassHandle 
    {
        private static SnippetChunkClassUnownedHandle nullHandle;

        /// <summary>
        /// A shared instance with a zero pointer, built lazily on first access.
        /// </summary>
        public static SnippetChunkClassUnownedHandle NullHandle
            => nullHandle ?? (nullHandle = new SnippetChunkClassUnownedHandle());

        internal SnippetChunkClassUnownedHandle() : base(false)
        {
        }

        public SnippetChunkClassUnownedHandle(IntPtr ptr) : base(false)
        {
            SetHandle(ptr);
        }

        /// <summary>
        /// Memdup2 copies the struct's bytes into fresh GLib memory, and the returned handle frees
        /// that copy on release.
        /// </summary>
        public GtkSource.Internal.SnippetChunkClassOwnedHandle Copy()
        {
            var dataSize = Marshal.SizeOf<SnippetChunkClassData>();
            return new GtkSource.Internal.SnippetChunkClassOwnedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)dataSize));
        }

        /// <summary>
        /// SafeHandle does not reach this because the handle was constructed with ownsHandle false.
        /// </summary>
        protected override bool ReleaseHandle()
        {
            throw new Exception("UnownedHandle must not be freed");
        }
    }
}
