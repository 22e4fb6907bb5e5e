/*
 * Bridges arrays of GtkSource.GutterLinesClass and contiguous native GutterLinesClassData buffers.
 * Validity rests on a non-zero pointer in the abstract base. The unowned handle reads a buffer it
 * does not own, producing separately allocated copies and refusing to free the source. The owned
 * handle is created from managed elements by Create, which packs their bytes into one GLib
 * allocation that is freed on release.
 */
using System;
using System.Runtime.InteropServices;
namespace GtkSource.Internal {

    public abstract class GutterLinesClassArrayHandle : SafeHandle {
        /// <summary>
        /// Sealed so the owned and unowned variants cannot redefine validity; a zero pointer always
        /// means invalid.
        /// </summary>
        public sealed override bool IsInvalid => handle == IntPtr.Zero ;
        protected GutterLinesClassArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) { }
    }

    public class GutterLinesClassArrayUnownedHandle : GutterLinesClassArrayHandle {

        private static GutterLinesClassArrayUnownedHandle? nullHandle;
        public static GutterLinesClassArrayUnownedHandle NullHandle {
            get {
                // Lazily built and reused. Its pointer is never set, so it serves as the invalid,
                // absent-array value.
                return nullHandle ??= new GutterLinesClassArrayUnownedHandle();
            }
        }

        private int length;

        internal GutterLinesClassArrayUnownedHandle() : base (false) {
        }
        public GutterLinesClassArrayUnownedHandle(IntPtr ptr, int length) : base (false) {
            this.length = length;
            SetHandle (ptr);
        }
        public GtkSource.GutterLinesClass[] ToArray (int length) {
            // Wraps ToNullableArray and throws InvalidOperationException where that method would
            // return null.
            return ToNullableArray (length) ?? throw new System.InvalidOperationException("Handle is invalid");
        }
        /// <summary>
        /// The length argument decides how many elements are read. The stored field is not
        /// consulted. Each element is copied into its own GLib block and stays valid after the
        /// source array is gone.
        /// </summary>
        public GtkSource.GutterLinesClass[]? ToNullableArray (int length) {
            // A zero pointer short-circuits to null, so no elements are read from address zero.
            if (IsInvalid) {
                return null;
            }
            var result = new GtkSource.GutterLinesClass[length];
            var elementPtr = handle;
            for (int i = 0; i < length; i++) {
                // Each element is read through a temporary unowned view at elementPtr and copied
                // right away, so the result does not depend on the source buffer staying alive.
                var elementHandle = new GutterLinesClassUnownedHandle(elementPtr).Copy();
                result [i] = new GtkSource.GutterLinesClass (elementHandle);
                // Steps one marshalled struct per element; with 16-byte entries and a length of 4,
                // the reads start at offsets 0, 16, 32 and 48.
                elementPtr += Marshal.SizeOf<GutterLinesClassData>();
            }
            return result;
        }
        protected override bool ReleaseHandle()
        {
            // Because ownsHandle is false, disposal does not route here; the exception marks any
            // direct call as misuse.
            throw new Exception("UnownedHandle must not be freed");
        }
    }
    public class GutterLinesClassArrayOwnedHandle : GutterLinesClassArrayHandle {
        private GutterLinesClassArrayOwnedHandle(IntPtr ptr) : base (true) {
            SetHandle(ptr);
        }

        public unsafe static GutterLinesClassArrayOwnedHandle Create (GtkSource.GutterLinesClass[] data)
        {
            int size = Marshal.SizeOf<GutterLinesClassData>();
            // Allocates data.Length × size bytes; an empty input array leaves the loop below with
            // nothing to copy.
            var buffer = (GutterLinesClassData*) GLib.Functions.MallocN ((nuint) data.Length, (nuint) size);
            var currentEntry = buffer;
            for (int i = 0; i < data.Length; i++) {
                var currentData = (GutterLinesClassData*) data[i].Handle.DangerousGetHandle();
                // A plain byte copy of each source struct into the next packed slot; pointer
                // fields inside are duplicated as addresses only.
                System.Buffer.MemoryCopy(currentData, currentEntry, size, size);
                currentEntry++;
             }
            return new GutterLinesClassArrayOwnedHandle ((IntPtr) buffer);
        }
        protected override bool ReleaseHandle()
        {
            // Frees the single block from Create and reports success to SafeHandle.
            GLib.Functions.Free (handle);
            return true;
        }
    }
}
