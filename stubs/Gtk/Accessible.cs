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

	/// <summary>
	/// Ends at Window = 77. GTK from 4.10 on defines further roles after Window, so a newer role
	/// read back through GetAccessibleRole has no named member in this stub.
	/// </summary>
	public enum AccessibleRole
	{
		Alert = 0,
		AlertDialog = 1,
		Banner = 2,
		Button = 3,
		Caption = 4,
		Cell = 5,
		Checkbox = 6,
		ColumnHeader = 7,
		ComboBox = 8,
		Command = 9,
		Composite = 10,
		Dialog = 11,
		Document = 12,
		Feed = 13,
		Form = 14,
		Generic = 15,
		Grid = 16,
		GridCell = 17,
		Group = 18,
		Heading = 19,
		Img = 20,
		Input = 21,
		Label = 22,
		Landmark = 23,
		Legend = 24,
		Link = 25,
		List = 26,
		ListBox = 27,
		ListItem = 28,
		Log = 29,
		Main = 30,
		Marquee = 31,
		Math = 32,
		Meter = 33,
		Menu = 34,
		MenuBar = 35,
		MenuItem = 36,
		MenuItemCheckbox = 37,
		MenuItemRadio = 38,
		Navigation = 39,
		None = 40,
		Note = 41,
		Option = 42,
		Presentation = 43,
		ProgressBar = 44,
		Radio = 45,
		RadioGroup = 46,
		Range = 47,
		Region = 48,
		Row = 49,
		RowGroup = 50,
		RowHeader = 51,
		Scrollbar = 52,
		Search = 53,
		SearchBox = 54,
		Section = 55,
		SectionHead = 56,
		Select = 57,
		Separator = 58,
		Slider = 59,
		SpinButton = 60,
		Status = 61,
		Structure = 62,
		Switch = 63,
		Tab = 64,
		Table = 65,
		TabList = 66,
		TabPanel = 67,
		TextBox = 68,
		Time = 69,
		Timer = 70,
		Toolbar = 71,
		Tooltip = 72,
		Tree = 73,
		TreeGrid = 74,
		TreeItem = 75,
		Widget = 76,
		Window = 77
	}

	public enum AccessibleProperty
	{
		Autocomplete = 0,
		Description = 1,
		HasPopup = 2,
		KeyShortcuts = 3,
		Label = 4,
		Level = 5,
		Modal = 6,
		MultiLine = 7,
		MultiSelectable = 8,
		Orientation = 9,
		Placeholder = 10,
		ReadOnly = 11,
		Required = 12,
		RoleDescription = 13,
		Sort = 14,
		ValueMax = 15,
		ValueMin = 16,
		ValueNow = 17,
		ValueText = 18
	}

	public enum AccessibleRelation
	{
		ActiveDescendant = 0,
		ColCount = 1,
		ColIndex = 2,
		ColIndexText = 3,
		ColSpan = 4,
		Controls = 5,
		DescribedBy = 6,
		Details = 7,
		ErrorMessage = 8,
		FlowTo = 9,
		LabelledBy = 10,
		Owns = 11,
		PosInSet = 12,
		RowCount = 13,
		RowIndex = 14,
		RowIndexText = 15,
		RowSpan = 16,
		SetSize = 17
	}

	public enum AccessibleState
	{
		Busy = 0,
		Checked = 1,
		Disabled = 2,
		Expanded = 3,
		Hidden = 4,
		Invalid = 5,
		Pressed = 6,
		Selected = 7
	}

	/// <summary>GtkAccessiblePlatformState, from GTK 4.10.</summary>
	public enum AccessiblePlatformState
	{
		Focusable = 0,
		Focused = 1,
		Active = 2
	}

	/// <summary>GtkAccessibleAnnouncementPriority, from GTK 4.14.</summary>
	public enum AccessibleAnnouncementPriority
	{
		Low = 0,
		Medium = 1,
		High = 2
	}
}

namespace Gtk.Internal
{
	/// <summary>
	/// gtk_accessible_*: the calls the bindings make. Those the bindings mark [Version("4.10")]
	/// or later have no entry point in GTK 4.8.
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
