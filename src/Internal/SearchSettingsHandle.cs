/*
 * Typed object handle that only forwards its pointer to ObjectHandle.
 */
using GLib;
using GObject;
using GObject.Internal;
using System;

namespace GtkSource.Internal
{
    public class SearchSettingsHandle : ObjectHandle
    {
        public SearchSettingsHandle(IntPtr handle) : base(handle)
        {
        }
    }
}
