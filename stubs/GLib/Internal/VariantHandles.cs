// Stand-in for the managed GObject runtime: handles for GVariant, released with g_variant_unref
// from libglib, and g_variant_ref_sink for a variant that comes back floating.
using System;
using System.Runtime.InteropServices;

namespace GLib.Internal
{
	public abstract class VariantHandle : SafeHandle
	{
		protected VariantHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
		public override bool IsInvalid => handle == IntPtr.Zero;
	}

	public class VariantOwnedHandle : VariantHandle
	{
		[DllImport(Libs.GLib, EntryPoint = "g_variant_unref")]
		static extern void VariantUnref(IntPtr value);

		public VariantOwnedHandle() : base(true) { }

		protected override bool ReleaseHandle()
		{
			VariantUnref(handle);
			return true;
		}
	}

	public static class Variant
	{
		[DllImport(Libs.GLib, EntryPoint = "g_variant_ref_sink")]
		public static extern IntPtr RefSink(VariantHandle value);
	}
}
