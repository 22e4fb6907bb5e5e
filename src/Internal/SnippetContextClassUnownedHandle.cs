/*
 * Wraps a context class struct owned elsewhere. It can produce an owned copy of that struct and
 * never frees the struct itself.
 */
using GLib;
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal
{
    public class SnippetContextClassUnownedHandle : SnippetContextClassHandle 
    {
        private static SnippetContextClassUnownedHandle nullHandle;

        /// <summary>
        /// A shared instance with a zero pointer, built lazily on first access.
        /// </summary>
        public static SnippetContextClassUnownedHandle NullHandle
            => nullHandle ?? (nullHandle = new SnippetContextClassUnownedHandle());

        internal SnippetContextClassUnownedHandle() : base(false)
        {
        }

        public SnippetContextClassUnownedHandle(IntPtr ptr) : base(false)
        {
            SetHandle(ptr);
        }

        /// <summary>
        /// Memdup2 copies the struct's bytes into new GLib memory, and the returned handle frees
        /// that copy when it is released.
        /// </summary>
        public GtkSource.Internal.SnippetContextClassOwnedHandle Copy()
        {
            var dataSize = Marshal.SizeOf<SnippetContextClassData>();
            return new GtkSource.Internal.SnippetContextClassOwnedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)dataSize));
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
