/*
 * Packs managed snippet class wrappers into one contiguous GLib-allocated array of their structs,
 * and frees the block with GLib on release.
 */
using System;
using GLib;

namespace GtkSource.Internal
{
    public class SnippetClassArrayOwnedHandle : SnippetClassArrayHandle 
    {
        private SnippetClassArrayOwnedHandle(IntPtr ptr) : base(true)
        {
            SetHandle(ptr);
        }

        public static unsafe SnippetClassArrayOwnedHandle Create(GtkSource.SnippetClass[] data)
        {
            var dataSize = System.Runtime.InteropServices.Marshal.SizeOf<SnippetClassData>();

            // MallocN allocates Length times dataSize bytes, so three elements of size S take 3*S
            // bytes. Zero elements gives NULL and therefore an invalid handle.
            var targetPtr =  (SnippetClassData*)GLib.Functions.MallocN((nuint)data.Length, (nuint)dataSize);
            var iterator = targetPtr;
            for (var count = 0; count < data.Length; count++) 
            {
                var dataPtr = (SnippetClassData *)data[count].Handle.DangerousGetHandle();
                // Copies each element's struct bytes by value. Any pointers inside are copied as
                // addresses.
                System.Buffer.MemoryCopy(dataPtr, iterator, dataSize, dataSize);
                // Typed pointer arithmetic moves to the next slot, so the elements land at offsets
                // 0, S and 2S.
                iterator += 1;
            }
            return new SnippetClassArrayOwnedHandle((IntPtr)targetPtr);
        }

        protected override bool ReleaseHandle()
        {
            GLib.Functions.Free(handle);
            return true;
        }
    }
}
