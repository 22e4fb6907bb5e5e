/*
 * Wraps a class struct owned elsewhere. It can produce an owned copy of that struct and never
 * frees the struct itself.
 */
using GLib;
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal
{
    public class SearchSettingsClassUnownedHandle : SearchSettingsClassHandle 
    {
        private static SearchSettingsClassUnownedHandle nullHandle;

        /// <summary>
        /// A shared instance with a zero pointer, built lazily on first access.
        /// </summary>
        public static SearchSettingsClassUnownedHandle NullHandle
            => nullHandle ?? (nullHandle = new SearchSettingsClassUnownedHandle());

        internal SearchSettingsClassUnownedHandle() : base(false)
        {
        }

        public SearchSettingsClassUnownedHandle(IntPtr ptr) : base(false)
        {
            SetHandle(ptr);
        }

        /// <summary>
        /// Memdup2 copies the struct's bytes into new GLib memory, and the returned handle frees
        /// that copy when it is released.
        /// </summary>
        public GtkSource.Internal.SearchSettingsClassOwnedHandle Copy()
        {
            var dataSize = Marshal.SizeOf<SearchSettingsClassData>();
            return new GtkSource.Internal.SearchSettingsClassOwnedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)dataSize));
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
