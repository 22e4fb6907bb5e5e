/*
 * Owns one GLib-allocated snippet class struct and frees it with GLib on release. The struct is
 * either created zeroed or adopted from a pointer, and its contents can be written elsewhere or
 * duplicated.
 */
using GLib;
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal
{
    public class SnippetClassOwnedHandle : SnippetClassHandle 
    {
        internal SnippetClassOwnedHandle() : base(true)
        {
        }

        public SnippetClassOwnedHandle(IntPtr ptr) : base(true)
        {
            SetHandle(ptr);
        }

        public static SnippetClassOwnedHandle Create()
        {
            // Malloc memory is uninitialized, so a default struct is written into it. Passing
            // false skips freeing old contents that never existed.
            var handle = GLib.Functions.Malloc((UIntPtr)(Marshal.SizeOf<SnippetClassData>()));
            Marshal.StructureToPtr(new SnippetClassData(), handle, false);
            return new SnippetClassOwnedHandle(handle);
        }

        public void CopyTo(System.IntPtr ptr)
        {
            // Round-trips through a managed struct. The target's previous contents are overwritten
            // without being freed.
            Marshal.StructureToPtr(Marshal.PtrToStructure<SnippetClassData>(handle), ptr, false);
        }

        public SnippetClassUnownedHandle UnownedCopy()
        {
            var dataSize = Marshal.SizeOf<SnippetClassData>();
            // Duplicates the bytes into new GLib memory but wraps them in a non-owning handle, so
            // disposing the result frees nothing.
            return new SnippetClassUnownedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)dataSize));
        }

        protected override bool ReleaseHandle()
        {
            GLib.Functions.Free(handle);
            return true;
        }
    }
}
