using System;
using System.Linq;
using GLib.Internal;
using GObject.Internal;

namespace GtkSource
{
	/// <summary>
	/// <para>
	/// A <see cref="GutterLines" /> represents visible lines in a gutter, and is passed to each <see cref="GutterRenderer" />
	/// of the <see cref="Gutter" /> to render a frame. You cannot create this object yourself, it is
	/// passed to the renderer's begin, draw or end
	/// vfuncs.
	/// </para>
	/// </summary>
	[GObject.HandleAttribute<Internal.GutterLinesHandle>]
	public partial class GutterLines :
		GObject.Object,
		GObject.GTypeProvider,
		GObject.InstanceFactory
	{
		protected internal GutterLines(Internal.GutterLinesHandle handle) : base(handle)
		{
		}

		[Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
		public GutterLines(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
		{
		}

		[Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
		protected GutterLines(GObject.CreationData data) : base(data) { }

		public static new GutterLines NewWithProperties(GObject.ConstructArgument[] constructArguments)
		{
			// GutterLines derives from GObject.Object, not a widget, so the new object carries an
			// ordinary, non-floating reference.
			var raw = GObject.Internal.Object.NewWithProperties(GutterLines.GetGType(), constructArguments);
			return CreateInstance(raw);
		}

		public static new GutterLines NewFromPointer(nint ptr, bool ownsHandle)
		{
			return GObject.Internal.InstanceWrapper.WrapHandle<GutterLines>(ptr, ownsHandle);
		}

		/// <summary>
		/// Takes over a freshly created native GutterLines, adding the toggle reference before
		/// dropping the creation reference.
		/// </summary>
		static GutterLines CreateInstance(nint ptr)
		{
			var result = new GutterLines(new Internal.GutterLinesHandle(ptr));
			// Must come before the Unref below so the object still has a reference when the
			// creation reference is released.
			GObject.Internal.InstanceCache.AddToggleRef(result);
			// There is no RefSink here, unlike Gutter, because the reference is not floating.
			// Example count: 1 after creation, 2 after AddToggleRef, 1 after Unref, held by the
			// toggle reference.
			GObject.Internal.Object.Unref(ptr);

			return result;
		}

		static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
		{
			// Setup is deferred because the wrapper does not exist yet while the base constructor
			// argument is being built.
			var handle = new Internal.GutterLinesHandle(GObject.Internal.Object.NewWithProperties(GutterLines.GetGType(), arguments));

			return new GObject.CreationData
			{
				Handle = handle,
				Setup = (GObject.Object obj) =>
				{
					GObject.Internal.InstanceCache.AddToggleRef(obj);
					// Same release as CreateInstance: the toggle reference is added first, then
					// the creation reference is dropped.
					GObject.Internal.Object.Unref(obj.Handle.DangerousGetHandle());
				}
			};
		}

		public new static GObject.Type GetGType() => Internal.GutterLines.GetGType();

		static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
		{
			// Factory path: adds the toggle reference only and releases no reference.
			var result = new GutterLines(new Internal.GutterLinesHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(result);
			return result;
		}

		/// <summary>
		/// Adds the CSS class <paramref name="name" /> to <paramref name="line" />.
		/// </summary>
		/// <param name="line">Line number</param>
		/// <param name="name">CSS Class to add</param>
		public void AddClass(uint line,string name)
		{
			// name is copied to UTF-8 on every call and freed on return. AddQclass takes a quark
			// instead and skips that conversion.
			using var name_NativeHandle = NonNullableUtf8StringOwnedHandle.Create(name);
			Internal.GutterLines.AddClass(this.Handle.DangerousGetHandle(),line,name_NativeHandle);
		}

		/// <summary>
		/// Adds a GQuark CSS class <paramref name="qname" /> to <paramref name="line" />.
		/// <para>
		/// You can define a static #GQuark by doing:
		/// </para>
		/// <para>
		/// <para> </para><code> G_DEFINE_QUARK (styles-for-mylines, my_lines_styles) </code>
		/// </para>
		/// <para>
		/// which defines the <c>my_lines_styles_quark ()</c> method.
		/// </para>
		/// <para>
		/// You can then use the quark with the <c>qclass</c> methods such as
		/// this method, <c>gtk_source_gutter_lines_add_qclass()</c>.
		/// </para>
		/// </summary>
		/// <param name="line">Line number</param>
		/// <param name="qname">CSS Class quark to add</param>
		public void AddQclass(uint line,GLib.Quark qname)
		{
			// The quark is passed straight through with no string marshalling.
			Internal.GutterLines.AddQclass(this.Handle.DangerousGetHandle(),line,qname);
		}

		/// <summary>
		/// Retrieved the underlying <see cref="Gtk.TextBuffer" />.
		/// </summary>
		/// <returns>
		/// <para>
		/// A #GtkTextBuffer
		/// </para>
		/// </returns>
		public Gtk.TextBuffer GetBuffer()
		{
			// false means the returned buffer pointer carries no reference for the wrapper to
			// adopt.
			var result = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.TextBuffer>(Internal.GutterLines.GetBuffer(this.Handle.DangerousGetHandle()), false);
			return (Gtk.TextBuffer)result;
		}

		/// <summary>
		/// Retrieves the first visible line number that the current frame is drawing
		/// </summary>
		/// <returns>
		/// <para>
		/// The first visible line number
		/// </para>
		/// </returns>
		public uint GetFirst()
		{
			// Together with GetLast, this bounds the lines of the frame being drawn, since the
			// object is handed to a renderer's begin, draw or end.
			var result = Internal.GutterLines.GetFirst(this.Handle.DangerousGetHandle());
			return result;
		}

		/// <summary>
		/// Retrieves the <see cref="Gtk.TextIter" /> that points to the start of <paramref name="line" />.
		/// </summary>
		/// <param name="iter">Destination iterator</param>
		/// <param name="line">A line number</param>
		public void GetIterAtLine(out Gtk.TextIter iter,uint line)
		{
			// A fresh TextIter is allocated on every call and filled natively through its handle.
			// Whatever the out variable held before is replaced.
			iter = new Gtk.TextIter();
			Internal.GutterLines.GetIterAtLine(this.Handle.DangerousGetHandle(),iter.Handle,line);
		}

		/// <summary>
		/// Retireves the last visible line number that the current frame is drawing
		/// </summary>
		/// <returns>
		/// <para>
		/// The last visible line number
		/// </para>
		/// </returns>
		public uint GetLast()
		{
			var result = Internal.GutterLines.GetLast(this.Handle.DangerousGetHandle());
			return result;
		}

		/// <summary>
		/// Returns the top and height of the particular <paramref name="line" /> using the
		/// specified <paramref name="mode" />.
		/// <para>
		/// Typically you should pass <see cref="GtkSource.GutterRendererAlignmentMode.Cell" />, so
		/// that the diffrent wrapped lines of a single line are combined.
		/// </para>
		/// </summary>
		/// <param name="line">The line to query</param>
		/// <param name="mode">Text iter alignment mode</param>
		/// <param name="y">The line top position</param>
		/// <param name="height">The line height</param>
		[Version("5.18")]
		public void GetLineExtent(uint line,GtkSource.GutterRendererAlignmentMode mode,out double y,out double height)
		{
			// Same query as GetLineYrange, but the position and height are doubles rather than
			// ints.
			Internal.GutterLines.GetLineExtent(this.Handle.DangerousGetHandle(),line,mode,out y,out height);
		}

		/// <summary>
		/// Returns the y position and height of the particular <paramref name="line" /> using the
		/// specified <paramref name="mode" />.
		/// <para>
		/// Typically you should pass #GTK_SOURCE_GUTTER_RENDERER_ALIGNMENT_MODE_CELL, so
		/// that the diffrent wrapped lines of a single line are combined.
		/// </para>
		/// </summary>
		/// <param name="line">The line to query</param>
		/// <param name="mode">Text iter alignment mode</param>
		/// <param name="y">The line y position</param>
		/// <param name="height">The line height</param>
		public void GetLineYrange(uint line,GtkSource.GutterRendererAlignmentMode mode,out int y,out int height)
		{
			// Integer variant of GetLineExtent. Cell mode combines the wrapped parts of one line
			// into a single range.
			Internal.GutterLines.GetLineYrange(this.Handle.DangerousGetHandle(),line,mode,out y,out height);
		}

		/// <summary>
		/// Retrieves the underlying <c>GtkTextView</c>
		/// </summary>
		/// <returns>
		/// <para>
		/// A <c>GtkTextView</c>
		/// </para>
		/// </returns>
		public Gtk.TextView GetView()
		{
			// false means the returned view pointer carries no reference for the wrapper to adopt.
			var result = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.TextView>(Internal.GutterLines.GetView(this.Handle.DangerousGetHandle()), false);
			return (Gtk.TextView)result;
		}

		/// <summary>
		/// Returns whether the <paramref name="line" /> has any defined class.
		/// </summary>
		/// <param name="line">A line number</param>
		/// <returns>
		/// <para>
		/// <c>true</c> if the <paramref name="line" /> has any classes.
		/// </para>
		/// </returns>
		[Version("5.6")]
		public bool HasAnyClass(uint line)
		{
			var result = Internal.GutterLines.HasAnyClass(this.Handle.DangerousGetHandle(),line);
			return result;
		}

		/// <summary>
		/// Returns whether the <paramref name="line" /> has a particular <paramref name="name" />.
		/// </summary>
		/// <param name="line">A line number</param>
		/// <param name="name">A class name</param>
		/// <returns>
		/// <para>
		/// <c>true</c> if the <paramref name="line" /> has the class <paramref name="name" />.
		/// </para>
		/// </returns>
		public bool HasClass(uint line,string name)
		{
			// The class name is marshalled to UTF-8 for each query; HasQclass avoids that cost.
			using var name_NativeHandle = NonNullableUtf8StringOwnedHandle.Create(name);
			var result = Internal.GutterLines.HasClass(this.Handle.DangerousGetHandle(),line,name_NativeHandle);
			return result;
		}

		/// <summary>
		/// Returns whether the <paramref name="line" /> has a particular #GQuark <paramref name="qname" />.
		/// </summary>
		/// <param name="line">A line number</param>
		/// <param name="qname">A class name GQuark</param>
		/// <returns>
		/// <para>
		/// <c>true</c> if the <paramref name="line" /> has the class GQuark <paramref name="qname" />.
		/// </para>
		/// </returns>
		public bool HasQclass(uint line,GLib.Quark qname)
		{
			var result = Internal.GutterLines.HasQclass(this.Handle.DangerousGetHandle(),line,qname);
			return result;
		}

		/// <summary>
		/// Returns whether the <paramref name="line" /> is the cursor
		/// <para>
		/// See <c>gtk_source_gutter_lines_add_class()</c>
		/// </para>
		/// </summary>
		/// <param name="line">Line number</param>
		/// <returns>
		/// <para>
		/// <c>true</c> if the <paramref name="line" /> is the cursor
		/// </para>
		/// </returns>
		public bool IsCursor(uint line)
		{
			// Cursor, prelight and selection states are read from the native object for the given
			// line only; nothing is cached on the managed side.
			var result = Internal.GutterLines.IsCursor(this.Handle.DangerousGetHandle(),line);
			return result;
		}

		/// <summary>
		/// Returns whether the <paramref name="line" /> is prelit, i.e. the mouse is over it.
		/// </summary>
		/// <param name="line">Line number</param>
		/// <returns>
		/// <para>
		/// <c>true</c> if the <paramref name="line" /> is prelit.
		/// </para>
		/// </returns>
		public bool IsPrelit(uint line)
		{
			var result = Internal.GutterLines.IsPrelit(this.Handle.DangerousGetHandle(),line);
			return result;
		}

		/// <summary>
		/// Returns whether the <paramref name="line" /> is currently selected.
		/// </summary>
		/// <param name="line">Line number</param>
		/// <returns>
		/// <para>
		/// <c>true</c> if <paramref name="line" /> is currently selected
		/// </para>
		/// </returns>
		public bool IsSelected(uint line)
		{
			var result = Internal.GutterLines.IsSelected(this.Handle.DangerousGetHandle(),line);
			return result;
		}

		/// <summary>
		/// Removes from the <paramref name="line" /> the class <paramref name="name" />.
		/// </summary>
		/// <param name="line">A line number</param>
		/// <param name="name">The CSS class name to remove</param>
		public void RemoveClass(uint line,string name)
		{
			// The UTF-8 copy of name lives only for the duration of the native call.
			using var name_NativeHandle = NonNullableUtf8StringOwnedHandle.Create(name);
			Internal.GutterLines.RemoveClass(this.Handle.DangerousGetHandle(),line,name_NativeHandle);
		}

		/// <summary>
		/// Similar to gtk_source_gutter_lines_remove_class(), but uses #GQuark instead of strings.
		/// </summary>
		/// <param name="line">A line number</param>
		/// <param name="qname">The CSS class quark to remove</param>
		public void RemoveQclass(uint line,GLib.Quark qname)
		{
			Internal.GutterLines.RemoveQclass(this.Handle.DangerousGetHandle(),line,qname);
		}
	}

	/// <summary>
	/// <para>
	/// Class structure for <see cref="GutterLines"/>.
	/// </para>
	/// </summary>
	public sealed class GutterLinesClass
	{
		public Internal.GutterLinesClassOwnedHandle Handle { get; }

		/// <summary>
		/// Stores the given handle without copying it.
		/// </summary>
		public GutterLinesClass(Internal.GutterLinesClassOwnedHandle handle)
		{
			this.Handle = handle;
		}

		public GutterLinesClass() : this(Internal.GutterLinesClassOwnedHandle.Create())
		{
		}

		/// <summary>
		/// Compares by native handle, matching GetHashCode below.
		/// </summary>
		public bool Equals(GutterLinesClass? other)
		{
			if (other is null) return false;
			if (ReferenceEquals(this, other)) return true;
			return this.Handle.Equals(other.Handle);
		}

		public override bool Equals(object? obj)
		{
			return ReferenceEquals(this, obj) || obj is GutterLinesClass other && this.Equals(other);
		}

		public override int GetHashCode()
		{
			return this.Handle.GetHashCode();
		}
	}
}
