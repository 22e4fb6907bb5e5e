/*
 * Owns one GLib-allocated class struct and frees it with GLib on release. The struct is either
 * created zeroed or taken over from a pointer, and its contents can be written elsewhere or
 * duplicated.
 */
using GLib;
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal
{
    public class SearchSettingsClassOwnedHandle : SearchSettingsClassHandle 
    {
        internal SearchSettingsClassOwnedHandle() : base(true)
        {
        }

        public SearchSettingsClassOwnedHandle(IntPtr ptr) : base(true)
        {
            SetHandle(ptr);
        }

        public static SearchSettingsClassOwnedHandle Create()
        {
            // Malloc returns uninitialized memory, so a default struct is written over it. Passing
            // false skips freeing old contents that never existed.
            var handle = GLib.Functions.Malloc((UIntPtr)(Marshal.SizeOf<SearchSettingsClassData>()));
            Marshal.StructureToPtr(new SearchSettingsClassData(), handle, false);
            return new SearchSettingsClassOwnedHandle(handle);
        }

        public void CopyTo(System.IntPtr ptr)
        {
            // Round-trips through a managed struct. Whatever the target held is overwritten
            // without being freed.
            Marshal.StructureToPtr(Marshal.PtrToStructure<SearchSettingsClassData>(handle), ptr, false);
        }

        public SearchSettingsClassUnownedHandle UnownedCopy()
        {
            var dataSize = Marshal.SizeOf<SearchSettingsClassData>();
            // Duplicates the struct bytes into new GLib memory but wraps them in a non-owning
            // handle, so disposing the result frees nothing.
            return new SearchSettingsClassUnownedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)dataSize));
        }

        protected override bool ReleaseHandle()
        {
            GLib.Functions.Free(handle);
            return true;
        }
    }
}
