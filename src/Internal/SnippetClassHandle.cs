/*
 * Common base for handles to a single snippet class struct. A zero pointer means invalid, the
 * Object parent block can be read out, and equality and hashing follow the native address.
 */
using GLib;
using GObject;
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal
{
    public abstract class SnippetClassHandle : SafeHandle 
    {
        public override sealed bool IsInvalid => handle == IntPtr.Zero;
        protected SnippetClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
        {
        }

        /// <summary>
        /// Marshals the whole struct out of native memory and returns its ParentClass field by
        /// value.
        /// </summary>
        public GObject.Internal.ObjectClassData GetParentClass()
        {
            // This check comes first because reading through a closed or zero pointer would touch
            // freed or absent memory.
            if (IsClosed || IsInvalid)
            {
                throw new InvalidOperationException("Handle is closed or invalid");
            }
            return Marshal.PtrToStructure<SnippetClassData>(handle).ParentClass;
        }

        public bool Equals(SnippetClassHandle other)
        {
            if (other == null) return false;
            if (this == other) return true;
            // Distinct handle objects are equal when they wrap the same address.
            return handle.Equals(other.handle);
        }

        public override bool Equals(object obj)
        {
            if (this == obj) return true;
            if (obj is SnippetClassHandle operand) return Equals(operand);
            return false;
        }

        public override int GetHashCode()
        {
            return handle.GetHashCode();
        }
    }
}
