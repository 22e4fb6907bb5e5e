/*
 * Wraps a snippet class struct owned elsewhere. It can produce an owned copy and never frees the
 * struct itself.
 */
using GLib;
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal
{
    public class SnippetClassUnownedHandle : SnippetClassHandle 
    {
        private static SnippetClassUnownedHandle nullHandle;

        /// <summary>
        /// A shared instance with a zero pointer, built lazily on first access.
        /// </summary>
        public static SnippetClassUnownedHandle NullHandle
            => nullHandle ?? (nullHandle = new SnippetClassUnownedHandle());

        internal SnippetClassUnownedHandle() : base(false)
        {
        }

        public SnippetClassUnownedHandle(IntPtr ptr) : base(false)
        {
            SetHandle(ptr);
        }

        /// <summary>
        /// Memdup2 copies the struct's bytes into fresh GLib memory, and the returned handle frees
        /// that copy on release.
        /// </summary>
        public GtkSource.Internal.SnippetClassOwnedHandle Copy()
        {
            var dataSize = Marshal.SizeOf<SnippetClassData>();
            return new GtkSource.Internal.SnippetClassOwnedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)dataSize));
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
