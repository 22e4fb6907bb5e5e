/*
 * Base for handles to a native array of class structs, where a zero pointer counts as invalid.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal
{
    public abstract class SearchSettingsClassArrayHandle : SafeHandle 
    {
        public override sealed bool IsInvalid => handle == IntPtr.Zero;
        protected SearchSettingsClassArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
        {
        }
    }
}
