/*
 * Common base for owned and unowned handles to a single class struct. A zero pointer means
 * invalid, the parent class block can be read out, and equality and hashing follow the native
 * address.
 */
using GLib;
using GObject;
using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal
{
    public abstract class SearchSettingsClassHandle : SafeHandle 
    {
        public override sealed bool IsInvalid => handle == IntPtr.Zero;
        protected SearchSettingsClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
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
            return Marshal.PtrToStructure<SearchSettingsClassData>(handle).ParentClass;
        }

        public bool Equals(SearchSettingsClassHandle other)
        {
            if (other == null) return false;
            if (this == other) return true;
            // Two distinct handle objects are equal when they wrap the same address, whether each
            // is owned or unowned.
            return handle.Equals(other.handle);
        }

        public override bool Equals(object obj)
        {
            if (this == obj) return true;
            if (obj is SearchSettingsClassHandle operand) return Equals(operand);
            return false;
        }

        public override int GetHashCode()
        {
            return handle.GetHashCode();
        }
    }
}
