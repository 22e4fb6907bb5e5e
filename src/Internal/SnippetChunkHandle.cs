/*
 * Typed handle that only forwards its pointer to InitiallyUnownedHandle.
 */
using GLib;
using GObject;
using GObject.Internal;
using System;

namespace GtkSource.Internal
{
    public class SnippetChunkHandle : InitiallyUnownedHandle
    {
        public SnippetChunkHandle(IntPtr handle) : base(handle)
        {
        }
    }
}
