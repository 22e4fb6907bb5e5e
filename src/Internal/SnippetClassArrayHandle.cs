/*
 * Base for handles to a native array of snippet class structs, where a zero pointer counts as
 * invalid.
 */
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal
{
    public abstract class SnippetClassArrayHandle : SafeHandle 
    {
        public override sealed bool IsInvalid => handle == IntPtr.Zero;
        protected SnippetClassArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
        {
        }
    }
}
