/*
 * Packs managed class wrappers into one contiguous GLib-allocated array of their native structs,
 * and frees that block with GLib when the handle is released.
 */
using System;
using GLib;

namespace GtkSource.Internal
{
    public class SearchSettingsClassArrayOwnedHandle : SearchSettingsClassArrayHandle 
    {
        private SearchSettingsClassArrayOwnedHandle(IntPtr ptr) : base(true)
        {
            SetHandle(ptr);
        }

        public static unsafe SearchSettingsClassArrayOwnedHandle Create(GtkSource.SearchSettingsClass[] data)
        {
            var dataSize = System.Runtime.InteropServices.Marshal.SizeOf<SearchSettingsClassData>();

            // MallocN allocates Length times dataSize bytes, so three elements of size S take 3*S
            // bytes. GLib returns NULL for zero elements, so an empty input gives a handle whose
            // IsInvalid is true.
            var targetPtr =  (SearchSettingsClassData*)GLib.Functions.MallocN((nuint)data.Length, (nuint)dataSize);
            var iterator = targetPtr;
            for (var count = 0; count < data.Length; count++) 
            {
                var dataPtr = (SearchSettingsClassData *)data[count].Handle.DangerousGetHandle();
                // Copies each element's struct bytes by value into its slot. Any pointers inside
                // the struct are copied as addresses only.
                System.Buffer.MemoryCopy(dataPtr, iterator, dataSize, dataSize);
                // Typed pointer arithmetic moves to the next slot, so the elements land at offsets
                // 0, S and 2S.
                iterator += 1;
            }
            return new SearchSettingsClassArrayOwnedHandle((IntPtr)targetPtr);
        }

        protected override bool ReleaseHandle()
        {
            GLib.Functions.Free(handle);
            return true;
        }
    }
}
