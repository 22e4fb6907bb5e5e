/*
 * Reads a native array of class structs that this handle does not own. Each element becomes a
 * managed wrapper around its own GLib copy, and the handle itself frees nothing.
 */
using System;

namespace GtkSource.Internal
{
    public class SearchSettingsClassArrayUnownedHandle : SearchSettingsClassArrayHandle
    {
        private static SearchSettingsClassArrayUnownedHandle nullHandle;

        private int length;

        /// <summary>
        /// A shared instance with a zero pointer, built on first access and reused after that, for
        /// callers that need an invalid handle.
        /// </summary>
        public static SearchSettingsClassArrayUnownedHandle NullHandle
            => nullHandle ?? (nullHandle = new SearchSettingsClassArrayUnownedHandle());

        internal SearchSettingsClassArrayUnownedHandle() : base(false)
        {
        }

        public SearchSettingsClassArrayUnownedHandle(IntPtr ptr, int length) : base(false)
        {
            this.length = length;
            SetHandle(ptr);
        }

        /// <summary>
        /// Works like ToNullableArray but throws instead of returning null when the pointer is
        /// zero.
        /// </summary>
        public GtkSource.SearchSettingsClass[] ToArray(int length)
        {
            return ToNullableArray(length) ?? throw new InvalidOperationException("Handle is invalid");
        }

        /// <summary>
        /// The caller supplies length, and the pointer must cover that many structs. With a valid
        /// pointer and length 0 the result is an empty array, and a negative length makes the array
        /// allocation throw.
        /// </summary>
        public GtkSource.SearchSettingsClass[] ToNullableArray(int length)
        {
            if (IsInvalid) return null;
            
            GtkSource.SearchSettingsClass[] result = new GtkSource.SearchSettingsClass[length];
            var elementPtr = handle;
            for (int count = 0; count < length; count++)
            {
                // Copy duplicates the element into owned memory, so each wrapper stays usable
                // after the native array is gone.
                var h = new GtkSource.Internal.SearchSettingsClassUnownedHandle(elementPtr).Copy();
                result[count] = new GtkSource.SearchSettingsClass(h);
                // Steps by the marshalled struct size.
                elementPtr += System.Runtime.InteropServices.Marshal.SizeOf<GtkSource.Internal.SearchSettingsClassData>();
            }

            return result;
        }

        /// <summary>
        /// SafeHandle calls ReleaseHandle only for owning handles, and this one is constructed with
        /// ownsHandle false.
        /// </summary>
        protected override bool ReleaseHandle()
        {
            throw new Exception("UnownedHandle must not be freed");
        }
    }
}
