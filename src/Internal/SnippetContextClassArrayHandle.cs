using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal
{
    /// <summary>
    /// Handle to a contiguous native block of context class structs. Zero means invalid.
    /// </summary>
    public abstract class SnippetContextClassArrayHandle : SafeHandle 
    {
        public override sealed bool IsInvalid => handle == IntPtr.Zero;
        protected SnippetContextClassArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
        {
        }
    }
}
