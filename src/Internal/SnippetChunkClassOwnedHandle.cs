/*
 * Owns one GLib-allocated chunk class struct and frees it with GLib on release. The struct is
 * either created zeroed or adopted from a pointer, and its contents can be written elsewhere or
 * duplicated.
 */
using GLib;
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal
{
    public class SnippetChunkClassOwnedHandle : SnippetChunkClassHandle 
    {
        internal SnippetChunkClassOwnedHandle() : base(true)
        {
        }

        public SnippetChunkClassOwnedHandle(IntPtr ptr) : base(true)
        {
            SetHandle(ptr);
        }

        public static SnippetChunkClassOwnedHandle Create()
        {
            // Malloc memory is uninitialized, so a default struct is written into it. Passing
            // false skips freeing old contents that never existed.
            var handle = GLib.Functions.Malloc((UIntPtr)(Marshal.SizeOf<SnippetChunkClassData>()));
            Marshal.StructureToPtr(new SnippetChunkClassData(), handle, false);
            return new SnippetChunkClassOwnedHandle(handle);
        }

        public void CopyTo(System.IntPtr ptr)
        {
            // Round-trips through a managed struct. The target's previous contents are overwritten
            // without being freed.
            Marshal.StructureToPtr(Marshal.PtrToStructure<SnippetChunkClassData>(handle), ptr, false);
        }

        public SnippetChunkClassUnownedHandle UnownedCopy()
        {
            var dataSize = Marshal.SizeOf<SnippetChunkClassData>();
            // Duplicates the struct bytes into new GLib memory but wraps them in a non-owning
            // handle, so disposing the result frees nothing.
            return new SnippetChunkClassUnownedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)dataSize));
        }

        protected override bool ReleaseHandle()
        {
            GLib.Functions.Free(handle);
            return true;
        }
    }
}
