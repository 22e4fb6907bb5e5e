// Stand-in for the managed GObject runtime: the GtkAccessible, GtkBuildable and GtkConstraintTarget
// interfaces, GtkATContext and the accessibility enums, calling libgtk-4.
using System;
using System.Runtime.InteropServices;
using GLib.Internal;

namespace Gtk
{
	public interface Accessible : GObject.NativeObject
	{
		/// <summary>The "accessible-role" property; it can be set until the role is in use.</summary>
		public static readonly GObject.Property<AccessibleRole, Accessible> AccessibleRolePropertyDefinition = new("accessible-role", "AccessibleRole");
	}

	/// <summary>Wraps a native accessible of a class that has no wrapper of its own.</summary>
	public sealed class AccessibleHelper : GObject.Object, Accessible, GObject.InstanceFactory
	{
		AccessibleHelper(GObject.Internal.ObjectHandle handle) : base(handle) { }

		static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownsHandle)
		{
			var result = new AccessibleHelper(new GObject.Internal.ObjectHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(result);
			return result;
		}
	}

	public interface Buildable : GObject.NativeObject
	{
	}

	public interface ConstraintTarget : GObject.NativeObject
	{
	}

	public class ATContext : GObject.Object, GObject.InstanceFactory
	{
		protected ATContext(GObject.Internal.ObjectHandle handle) : base(handle) { }

		static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownsHandle)
		{
			var result = new ATContext(new GObject.Internal.ObjectHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(result);
			return result;
		}
	}

	/// <summary>GtkAccessibleRole; only the values in use are named.</summary>
	public enum AccessibleRole
	{
		Group = 18,
		Img = 20,
		Widget = 76
	}

	/// <summary>GtkAccessibleProperty; only the values in use are named.</summary>
	public enum AccessibleProperty
	{
		Label = 4
	}

	/// <summary>GtkAccessibleRelation; only the values in use are named.</summary>
	public enum AccessibleRelation
	{
		LabelledBy = 10
	}

	/// <summary>GtkAccessibleState; only the values in use are named.</summary>
	public enum AccessibleState
	{
		Hidden = 4
	}

	/// <summary>GtkAccessiblePlatformState (GTK 4.10); no value is named in use.</summary>
	public enum AccessiblePlatformState
	{
	}

	/// <summary>GtkAccessibleAnnouncementPriority (GTK 4.14); no value is named in use.</summary>
	public enum AccessibleAnnouncementPriority
	{
	}
}

namespace Gtk.Internal
{
	/// <summary>
	/// gtk_accessible_*: the calls the bindings make. Those marked there for GTK 4.10 and later
	/// have no entry point in GTK 4.8.
	/// </summary>
	public static class Accessible
	{
		[DllImport(Libs.Gtk, EntryPoint = "gtk_accessible_announce")]
		public static extern void Announce(IntPtr self, NonNullableUtf8StringHandle message, AccessibleAnnouncementPriority priority);

		[DllImport(Libs.Gtk, EntryPoint = "gtk_accessible_get_accessible_id")]
		public static extern NullableUtf8StringOwnedHandle GetAccessibleId(IntPtr self);

		[DllImport(Libs.Gtk, EntryPoint = "gtk_accessible_get_accessible_parent")]
		public static extern IntPtr GetAccessibleParent(IntPtr self);

		[DllImport(Libs.Gtk, EntryPoint = "gtk_accessible_get_accessible_role")]
		public static extern AccessibleRole GetAccessibleRole(IntPtr self);

		[DllImport(Libs.Gtk, EntryPoint = "gtk_accessible_get_at_context")]
		public static extern IntPtr GetAtContext(IntPtr self);

		[DllImport(Libs.Gtk, EntryPoint = "gtk_accessible_get_bounds")]
		public static extern bool GetBounds(IntPtr self, out int x, out int y, out int width, out int height);

		[DllImport(Libs.Gtk, EntryPoint = "gtk_accessible_get_first_accessible_child")]
		public static extern IntPtr GetFirstAccessibleChild(IntPtr self);

		[DllImport(Libs.Gtk, EntryPoint = "gtk_accessible_get_next_accessible_sibling")]
		public static extern IntPtr GetNextAccessibleSibling(IntPtr self);

		[DllImport(Libs.Gtk, EntryPoint = "gtk_accessible_get_platform_state")]
		public static extern bool GetPlatformState(IntPtr self, AccessiblePlatformState state);

		[DllImport(Libs.Gtk, EntryPoint = "gtk_accessible_reset_property")]
		public static extern void ResetProperty(IntPtr self, AccessibleProperty property);

		[DllImport(Libs.Gtk, EntryPoint = "gtk_accessible_reset_relation")]
		public static extern void ResetRelation(IntPtr self, AccessibleRelation relation);

		[DllImport(Libs.Gtk, EntryPoint = "gtk_accessible_reset_state")]
		public static extern void ResetState(IntPtr self, AccessibleState state);

		[DllImport(Libs.Gtk, EntryPoint = "gtk_accessible_set_accessible_parent")]
		public static extern void SetAccessibleParent(IntPtr self, IntPtr parent, IntPtr nextSibling);

		[DllImport(Libs.Gtk, EntryPoint = "gtk_accessible_update_next_accessible_sibling")]
		public static extern void UpdateNextAccessibleSibling(IntPtr self, IntPtr newSibling);

		[DllImport(Libs.Gtk, EntryPoint = "gtk_accessible_update_platform_state")]
		public static extern void UpdatePlatformState(IntPtr self, AccessiblePlatformState state);
	}

	public static class Buildable
	{
		[DllImport(Libs.Gtk, EntryPoint = "gtk_buildable_get_buildable_id")]
		public static extern NullableUtf8StringUnownedHandle GetBuildableId(IntPtr buildable);
	}
}
