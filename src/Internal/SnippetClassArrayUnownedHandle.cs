/*
 * Reads a native array of snippet class structs that this handle does not own. Each element
 * becomes a wrapper around its own GLib copy, and the handle frees nothing.
 */
using System;

namespace GtkSource.Internal
{
    public class SnippetClassArrayUnownedHandle : SnippetClassArrayHandle
    {
        private static SnippetClassArrayUnownedHandle nullHandle;

        private int length;

        /// <summary>
        /// A shared zero-pointer instance, created on first access and reused after that.
        /// </summary>
        public static SnippetClassArrayUnownedHandle NullHandle
            => nullHandle ?? (nullHandle = new SnippetClassArrayUnownedHandle());

        internal SnippetClassArrayUnownedHandle() : base(false)
        {
        }

        public SnippetClassArrayUnownedHandle(IntPtr ptr, int length) : base(false)
        {
            this.length = length;
            SetHandle(ptr);
        }

        /// <summary>
        /// Works like ToNullableArray but throws instead of returning null for a zero pointer.
        /// </summary>
        public GtkSource.SnippetClass[] ToArray(int length)
        {
            return ToNullableArray(length) ?? throw new InvalidOperationException("Handle is invalid");
        }

        /// <summary>
        /// The caller supplies length, and the pointer must span that many structs. A valid pointer
        /// with length 0 yields an empty array, and a negative length makes the allocation throw.
        /// </summary>
        public GtkSource.SnippetClass[] ToNullableArray(int length)
        {
            if (IsInvalid) return null;
            
            GtkSource.SnippetClass[] result = new GtkSource.SnippetClass[length];
            var elementPtr = handle;
            for (int count = 0; count < length; count++)
            {
                // Copy gives each wrapper its own duplicated struct, independent of the native
                // array.
                var h = new GtkSource.Internal.SnippetClassUnownedHandle(elementPtr).Copy();
                result[count] = new GtkSource.SnippetClass(h);
                // Steps by the marshalled struct size.
                elementPtr += System.Runtime.InteropServices.Marshal.SizeOf<GtkSource.Internal.SnippetClassData>();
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
