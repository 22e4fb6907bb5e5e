/*
 * Base for handles to a native array of chunk class structs, where a zero pointer counts as
 * invalid.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal
{
    public abstract class SnippetChunkClassArrayHandle : SafeHandle 
    {
        public override sealed bool IsInvalid => handle == IntPtr.Zero;
        protected SnippetChunkClassArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
        {
        }
    }
}
