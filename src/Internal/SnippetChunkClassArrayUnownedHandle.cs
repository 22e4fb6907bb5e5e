/*
 * Reads a native array of chunk class structs that this handle does not own. Each element becomes
 * a managed wrapper around its own GLib copy, and the handle itself frees nothing.
 */
using System;

namespace GtkSource.Internal
{
    public class SnippetChunkClassArrayUnownedHandle : SnippetChunkClassArrayHandle
    {
        private static SnippetChunkClassArrayUnownedHandle nullHandle;

        private int length;

        /// <summary>
        /// A shared zero-pointer instance, created on first access and reused after that.
        /// </summary>
        public static SnippetChunkClassArrayUnownedHandle NullHandle
            => nullHandle ?? (nullHandle = new SnippetChunkClassArrayUnownedHandle());

        internal SnippetChunkClassArrayUnownedHandle() : base(false)
        {
        }

        public SnippetChunkClassArrayUnownedHandle(IntPtr ptr, int length) : base(false)
        {
            this.length = length;
            SetHandle(ptr);
        }

        /// <summary>
        /// Works like ToNullableArray but throws instead of returning null for a zero pointer.
        /// </summary>
        public GtkSource.SnippetChunkClass[] ToArray(int length)
        {
            return ToNullableArray(length) ?? throw new InvalidOperationException("Handle is invalid");
        }

        /// <summary>
        /// The caller supplies length, and the pointer must span that many structs. A valid pointer
        /// with length 0 yields an empty array, and a negative length makes the allocation throw.
        /// </summary>
        public GtkSource.SnippetChunkClass[] ToNullableArray(int length)
        {
            if (IsInvalid) return null;
            
            GtkSource.SnippetChunkClass[] result = new GtkSource.SnippetChunkClass[length];
            var elementPtr = handle;
            for (int count = 0; count < length; count++)
            {
                // Copy gives each wrapper its own duplicated struct, independent of the native
                // array's lifetime.
                var h = new GtkSource.Internal.SnippetChunkClassUnownedHandle(elementPtr).Copy();
                result[count] = new GtkSource.SnippetChunkClass(h);
                // Steps by the marshalled struct size.
                elementPtr += System.Runtime.InteropServices.Marshal.SizeOf<GtkSource.Internal.SnippetChunkClassData>();
            }

            return result;
        }

        /// <summary>
        /// SafeHandle calls this only for owning handles, and this one passes ownsHandle false.
        /// </summary>
        protected override bool ReleaseHandle()
        {
            throw new Exception("UnownedHandle must not be freed");
        }
    }
}
