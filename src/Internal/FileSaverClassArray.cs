/*
 * Converts arrays of GtkSource.FileSaverClass to and from packed native buffers of
 * FileSaverClassData. A shared abstract SafeHandle treats a zero pointer as invalid. The unowned
 * subclass reads a foreign buffer into per-element copies and refuses release. The owned subclass
 * fills a fresh GLib buffer in Create and frees it on release.
 */
using System;
using System.Runtime.InteropServices;
namespace GtkSource.Internal {

    public abstract class FileSaverClassArrayHandle : SafeHandle {
        /// <summary>
        /// Sealed so that both subclasses use the same test: a zero pointer is the only invalid
        /// value, and no other sentinel is checked.
        /// </summary>
        public sealed override bool IsInvalid => handle == IntPtr.Zero ;
        protected FileSaverClassArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) { }
    }

    public class FileSaverClassArrayUnownedHandle : FileSaverClassArrayHandle {

        private static FileSaverClassArrayUnownedHandle? nullHandle;
        public static FileSaverClassArrayUnownedHandle NullHandle {
            get {
                // A single lazily created instance whose pointer stays zero, so IsInvalid is true
                // for it and ToArray throws.
                return nullHandle ??= new FileSaverClassArrayUnownedHandle();
            }
        }

        private int length;

        internal FileSaverClassArrayUnownedHandle() : base (false) {
        }
        public FileSaverClassArrayUnownedHandle(IntPtr ptr, int length) : base (false) {
            this.length = length;
            SetHandle (ptr);
        }
        public GtkSource.FileSaverClass[] ToArray (int length) {
            // Callers that cannot accept a missing array use this instead; an invalid handle
            // becomes an InvalidOperationException.
            return ToNullableArray (length) ?? throw new System.InvalidOperationException("Handle is invalid");
        }
        /// <summary>
        /// The length argument sets how many elements are read, independent of the stored field.
        /// Each element is copied into its own GLib block, so results stay valid after the native
        /// array is gone.
        /// </summary>
        public GtkSource.FileSaverClass[]? ToNullableArray (int length) {
            // Returns null instead of an empty array, so a missing array can be told apart from
            // one of length zero.
            if (IsInvalid) {
                return null;
            }
            var result = new GtkSource.FileSaverClass[length];
            var elementPtr = handle;
            for (int i = 0; i < length; i++) {
                var elementHandle = new FileSaverClassUnownedHandle(elementPtr).Copy();
                result [i] = new GtkSource.FileSaverClass (elementHandle);
                // The stride is the marshalled size of FileSaverClassData; entries must therefore
                // be packed with no gaps, which is the layout Create produces.
                elementPtr += Marshal.SizeOf<FileSaverClassData>();
            }
            return result;
        }
        protected override bool ReleaseHandle()
        {
            // This is not reached through normal disposal because ownsHandle is false; it stops a
            // direct call from freeing memory this handle does not own.
            throw new Exception("UnownedHandle must not be freed");
        }
    }
    public class FileSaverClassArrayOwnedHandle : FileSaverClassArrayHandle {
        private FileSaverClassArrayOwnedHandle(IntPtr ptr) : base (true) {
            SetHandle(ptr);
        }

        public unsafe static FileSaverClassArrayOwnedHandle Create (GtkSource.FileSaverClass[] data)
        {
            int size = Marshal.SizeOf<FileSaverClassData>();
            // The byte count is the element count times the struct size; three 40-byte entries
            // take 120 bytes.
            var buffer = (FileSaverClassData*) GLib.Functions.MallocN ((nuint) data.Length, (nuint) size);
            var currentEntry = buffer;
            for (int i = 0; i < data.Length; i++) {
                var currentData = (FileSaverClassData*) data[i].Handle.DangerousGetHandle();
                // A shallow byte copy of each element's native struct into the next slot of the
                // buffer.
                System.Buffer.MemoryCopy(currentData, currentEntry, size, size);
                currentEntry++;
             }
            return new FileSaverClassArrayOwnedHandle ((IntPtr) buffer);
        }
        protected override bool ReleaseHandle()
        {
            // Releases the block allocated in Create; returning true reports a successful release
            // to SafeHandle.
            GLib.Functions.Free (handle);
            return true;
        }
    }
}
