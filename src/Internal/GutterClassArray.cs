/*
 * Moves arrays of GtkSource.GutterClass between managed arrays and packed native GutterClassData
 * buffers. The abstract base decides validity from a zero pointer. The unowned handle borrows a
 * buffer and yields copied elements on request. The owned handle holds a buffer that Create
 * allocates with GLib and fills, and frees it when released.
 */
using System;
using System.Runtime.InteropServices;
namespace GtkSource.Internal {

    public abstract class GutterClassArrayHandle : SafeHandle {
        /// <summary>
        /// Only IntPtr.Zero counts as invalid, and that includes the state a handle is in before
        /// SetHandle runs.
        /// </summary>
        public sealed override bool IsInvalid => handle == IntPtr.Zero ;
        protected GutterClassArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) { }
    }

    public class GutterClassArrayUnownedHandle : GutterClassArrayHandle {

        private static GutterClassArrayUnownedHandle? nullHandle;
        public static GutterClassArrayUnownedHandle NullHandle {
            get {
                // The internal parameterless constructor leaves the pointer at zero, so this
                // shared instance is always invalid.
                return nullHandle ??= new GutterClassArrayUnownedHandle();
            }
        }

        private int length;

        internal GutterClassArrayUnownedHandle() : base (false) {
        }
        public GutterClassArrayUnownedHandle(IntPtr ptr, int length) : base (false) {
            this.length = length;
            SetHandle (ptr);
        }
        public GtkSource.GutterClass[] ToArray (int length) {
            // Non-null variant: an invalid handle raises InvalidOperationException instead of
            // returning null.
            return ToNullableArray (length) ?? throw new System.InvalidOperationException("Handle is invalid");
        }
        /// <summary>
        /// Reads the number of elements given by the argument, not by the stored field. Every
        /// element is copied to its own GLib block and outlives the source.
        /// </summary>
        public GtkSource.GutterClass[]? ToNullableArray (int length) {
            // An invalid handle gives null before anything is allocated. A length of zero on a
            // valid handle gives an empty array.
            if (IsInvalid) {
                return null;
            }
            var result = new GtkSource.GutterClass[length];
            var elementPtr = handle;
            for (int i = 0; i < length; i++) {
                var elementHandle = new GutterClassUnownedHandle(elementPtr).Copy();
                result [i] = new GtkSource.GutterClass (elementHandle);
                // Element i lies at handle + i × Marshal.SizeOf<GutterClassData>(); for a 32-byte
                // struct, index 2 starts 64 bytes in.
                elementPtr += Marshal.SizeOf<GutterClassData>();
            }
            return result;
        }
        protected override bool ReleaseHandle()
        {
            // SafeHandle skips ReleaseHandle when ownsHandle is false, so this throw only guards
            // against an explicit call.
            throw new Exception("UnownedHandle must not be freed");
        }
    }
    public class GutterClassArrayOwnedHandle : GutterClassArrayHandle {
        private GutterClassArrayOwnedHandle(IntPtr ptr) : base (true) {
            SetHandle(ptr);
        }

        public unsafe static GutterClassArrayOwnedHandle Create (GtkSource.GutterClass[] data)
        {
            int size = Marshal.SizeOf<GutterClassData>();
            // Requests data.Length entries of the struct size, giving the packed layout that the
            // unowned reader expects.
            var buffer = (GutterClassData*) GLib.Functions.MallocN ((nuint) data.Length, (nuint) size);
            var currentEntry = buffer;
            for (int i = 0; i < data.Length; i++) {
                var currentData = (GutterClassData*) data[i].Handle.DangerousGetHandle();
                // Copies exactly size bytes from the element's native struct. Nested pointers are
                // copied as values and are not followed.
                System.Buffer.MemoryCopy(currentData, currentEntry, size, size);
                currentEntry++;
             }
            return new GutterClassArrayOwnedHandle ((IntPtr) buffer);
        }
        protected override bool ReleaseHandle()
        {
            // The whole array is one GLib block, so a single free reclaims every entry.
            GLib.Functions.Free (handle);
            return true;
        }
    }
}
