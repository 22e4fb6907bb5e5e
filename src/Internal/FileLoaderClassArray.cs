/*
 * Marshals arrays of GtkSource.FileLoaderClass to and from contiguous native buffers of
 * FileLoaderClassData. The unowned handle wraps a buffer that something else frees, and reads it
 * out element by element into independent copies. The owned handle is built only by Create, which
 * allocates a GLib block and copies each element's bytes into it; that block is freed when the
 * handle is released.
 */
using System;
using System.Runtime.InteropServices;
namespace GtkSource.Internal {
    public class FileLoaderClassArrayUnownedHandle : FileLoaderClassArrayHandle {

        private static FileLoaderClassArrayUnownedHandle? nullHandle;
        public static FileLoaderClassArrayUnownedHandle NullHandle {
            get {
                // Built on first access and then shared. The parameterless constructor never sets
                // a pointer, so this instance stands for an absent array.
                return nullHandle ??= new FileLoaderClassArrayUnownedHandle();
            }
        }

        private int length;

        internal FileLoaderClassArrayUnownedHandle() : base (false) {
        }
        public FileLoaderClassArrayUnownedHandle(IntPtr ptr, int length) : base (false) {
            this.length = length;
            SetHandle (ptr);
        }
        public GtkSource.FileLoaderClass[] ToArray (int length) {
            // Turns the null that an invalid handle produces into an InvalidOperationException.
            return ToNullableArray (length) ?? throw new System.InvalidOperationException("Handle is invalid");
        }
        /// <summary>
        /// The length argument sets how many elements are read; the stored field plays no part.
        /// Each element is duplicated into its own GLib block, so the results outlive the native
        /// array.
        /// </summary>
        public GtkSource.FileLoaderClass[]? ToNullableArray (int length) {
            if (IsInvalid) {
                return null;
            }
            var result = new GtkSource.FileLoaderClass[length];
            var elementPtr = handle;
            for (int i = 0; i < length; i++) {
                var elementHandle = new FileLoaderClassUnownedHandle(elementPtr).Copy();
                result [i] = new GtkSource.FileLoaderClass (elementHandle);
                // Advances by the marshalled struct size, so element i is read at handle + i ×
                // size; with a 24-byte struct, the entries sit at offsets 0, 24 and 48.
                elementPtr += Marshal.SizeOf<FileLoaderClassData>();
            }
            return result;
        }
        protected override bool ReleaseHandle()
        {
            // The base is constructed with ownsHandle false, so SafeHandle does not call this on
            // disposal; the throw only fires on a direct call.
            throw new Exception("UnownedHandle must not be freed");
        }
    }
    public class FileLoaderClassArrayOwnedHandle : FileLoaderClassArrayHandle {
        private FileLoaderClassArrayOwnedHandle(IntPtr ptr) : base (true) {
            SetHandle(ptr);
        }

        public unsafe static FileLoaderClassArrayOwnedHandle Create (GtkSource.FileLoaderClass[] data)
        {
            int size = Marshal.SizeOf<FileLoaderClassData>();
            // One block of data.Length × size bytes holds the entries back to back, which is the
            // same stride ToNullableArray walks.
            var buffer = (FileLoaderClassData*) GLib.Functions.MallocN ((nuint) data.Length, (nuint) size);
            var currentEntry = buffer;
            for (int i = 0; i < data.Length; i++) {
                var currentData = (FileLoaderClassData*) data[i].Handle.DangerousGetHandle();
                // Copies only the struct's bytes, so any pointers stored inside are shared with
                // the source element rather than duplicated.
                System.Buffer.MemoryCopy(currentData, currentEntry, size, size);
                currentEntry++;
             }
            return new FileLoaderClassArrayOwnedHandle ((IntPtr) buffer);
        }
        protected override bool ReleaseHandle()
        {
            // Create allocated the entries as a single GLib block, so one free releases them all.
            GLib.Functions.Free (handle);
            return true;
        }
    }
}
