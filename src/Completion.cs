using System;
using System.Diagnostics.CodeAnalysis;

namespace GtkSource {
	/// <summary>
	/// Managed wrapper for a GtkSourceCompletion. It uses the same toggle-reference lifetime scheme
	/// as Buffer.
	/// </summary>
	[GObject.HandleAttribute<GtkSource.Internal.CompletionHandle>]
	public class Completion : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory
	{

		/// <summary>Signal arguments of the <see cref="GtkSource.Completion.OnProviderAdded"/> signal.</summary>
		public sealed class ProviderAddedSignalArgs : GObject.SignalArgs
		{
			/// <summary>
			/// Args[0] is the emitting completion object, so the provider is at index 1.
			/// </summary>
			public GtkSource.CompletionProvider Provider { get => GObject.SignalArgs.Extract<GtkSource.CompletionProvider>(this.Args[1]); }
		}

		/// <summary>Signal arguments of the <see cref="GtkSource.Completion.OnProviderRemoved"/> signal.</summary>
		public sealed class ProviderRemovedSignalArgs : GObject.SignalArgs
		{
			/// <summary>
			/// Args[0] is the emitting completion object, so the provider is at index 1.
			/// </summary>
			public GtkSource.CompletionProvider Provider { get => GObject.SignalArgs.Extract<GtkSource.CompletionProvider>(this.Args[1]); }
		}

		/// <summary>Occurs when the completion window is hidden</summary>
		public event GObject.SignalHandler<GtkSource.Completion> OnHide
		{
			add => HideSignal.Connect(this, value, false);
			remove => HideSignal.Disconnect(this, value);
		}

		public static readonly GObject.Signal<GtkSource.Completion> HideSignal = new GObject.Signal<GtkSource.Completion>("hide", "OnHide");


		/// <summary>The provider-added signal is emitted when a new provider has
		/// been added successfully.</summary>
		public event GObject.SignalHandler<GtkSource.Completion, GtkSource.Completion.ProviderAddedSignalArgs> OnProviderAdded
		{
			add => ProviderAddedSignal.Connect(this, value, false);
			remove => ProviderAddedSignal.Disconnect(this, value);
		}

		public static readonly GObject.Signal<GtkSource.Completion, GtkSource.Completion.ProviderAddedSignalArgs> ProviderAddedSignal = new GObject.Signal<GtkSource.Completion, GtkSource.Completion.ProviderAddedSignalArgs>("provider-added", "OnProviderAdded");


		/// <summary>The provider-removed signal is emitted when a provider has
		/// been removed from the completion object.</summary>
		public event GObject.SignalHandler<GtkSource.Completion, GtkSource.Completion.ProviderRemovedSignalArgs> OnProviderRemoved
		{
			add => ProviderRemovedSignal.Connect(this, value, false);
			remove => ProviderRemovedSignal.Disconnect(this, value);
		}

		public static readonly GObject.Signal<GtkSource.Completion, GtkSource.Completion.ProviderRemovedSignalArgs> ProviderRemovedSignal = new GObject.Signal<GtkSource.Completion, GtkSource.Completion.ProviderRemovedSignalArgs>("provider-removed", "OnProviderRemoved");


		/// <summary>Occurs when the completion window is shown</summary>
		public event GObject.SignalHandler<GtkSource.Completion> OnShow
		{
			add => ShowSignal.Connect(this, value, false);
			remove => ShowSignal.Disconnect(this, value);
		}

		public static readonly GObject.Signal<GtkSource.Completion> ShowSignal = new GObject.Signal<GtkSource.Completion>("show", "OnShow");


		/// <summary>The view bound to completion.</summary>
		/// <value>The view bound to completion.</value>
		public Gtk.TextView Buffer
		{
			// Read-only. The bound view is fixed on the native side.
			get
			{
				return GtkSource.Completion.BufferPropertyDefinition.Get(this);
			}
		}
		public static readonly GObject.Property<Gtk.TextView, GtkSource.Completion> BufferPropertyDefinition = new GObject.Property<Gtk.TextView, GtkSource.Completion>("buffer", "Buffer");
		/// <summary>Page size</summary>
		/// <value>Page size</value>
		public uint PageSize
		{
			get
			{
				// Calls the native accessor directly, so it matches GetPageSize and SetPageSize.
				return GtkSource.Internal.Completion.GetPageSize(Handle.DangerousGetHandle());
			}
			set 
			{
				GtkSource.Internal.Completion.SetPageSize(Handle.DangerousGetHandle(), value);
			}
		}
		public static readonly GObject.Property<uint, GtkSource.Completion> PageSizePropertyDefinition = new GObject.Property<uint, GtkSource.Completion>("page-size", "PageSize");
		/// <summary>Whether the completion window remembers the last info visibility setting.</summary>
		/// <value>Whether the completion window remembers the last info visibility setting.</value>
		public bool RememberInfoVisibility
		{
			get
			{
				return GtkSource.Completion.RememberInfoVisibilityPropertyDefinition.Get(this);
			}
			set 
			{
				GtkSource.Completion.RememberInfoVisibilityPropertyDefinition.Set(this, value);
			}
		}
		public static readonly GObject.Property<bool, GtkSource.Completion> RememberInfoVisibilityPropertyDefinition = new GObject.Property<bool, GtkSource.Completion>("remember-info-visibility", "RememberInfoVisibility");
		/// <summary>Whether the completion window should automatically select the first proposal when it is shown.</summary>
		/// <value>Whether the completion window should automatically select the first proposal when it is shown.</value>
		public bool SelectOnShow
		{
			get
			{
				return GtkSource.Completion.SelectOnShowPropertyDefinition.Get(this);
			}
			set 
			{
				GtkSource.Completion.SelectOnShowPropertyDefinition.Set(this, value);
			}
		}
		public static readonly GObject.Property<bool, GtkSource.Completion> SelectOnShowPropertyDefinition = new GObject.Property<bool, GtkSource.Completion>("select-on-show", "SelectOnShow");
		/// <summary>Show icons in completion.</summary>
		/// <value>Show icons in completion.</value>
		public bool ShowIcons
		{
			get
			{
				return GtkSource.Completion.ShowIconsPropertyDefinition.Get(this);
			}
			set 
			{
				GtkSource.Completion.ShowIconsPropertyDefinition.Set(this, value);
			}
		}
		public static readonly GObject.Property<bool, GtkSource.Completion> ShowIconsPropertyDefinition = new GObject.Property<bool, GtkSource.Completion>("show-icons", "ShowIcons");
		/// <summary>The view bound to completion.</summary>
		/// <value>The view bound to completion.</value>
		public GtkSource.View View
		{
			// Read-only. There is no setter, so the view cannot be changed through this wrapper.
			get
			{
				return GtkSource.Completion.ViewPropertyDefinition.Get(this);
			}
		}
		public static readonly GObject.Property<GtkSource.View, GtkSource.Completion> ViewPropertyDefinition = new GObject.Property<GtkSource.View, GtkSource.Completion>("view", "View");
		/// <summary>
		/// Takes the handle as given. A toggle reference is added by the caller's path, not here.
		/// </summary>
		protected internal Completion(GtkSource.Internal.CompletionHandle handle) : base(handle)
		{
		}
		[Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
		public Completion(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
		{
		}
		[Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
		protected Completion(GObject.CreationData data) : base(data) 
		{
		}
		/// <summary>
		/// The caller-owned reference from the native constructor is replaced by a toggle reference
		/// in CreateInstance.
		/// </summary>
		public static Completion NewWithProperties(GObject.ConstructArgument[] constructArguments)
		{
			var obj = GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments);
			return CreateInstance(obj);
		}
		/// <summary>Assigns to the underlying handle an existing unmanaged pointer, potentially releasing the existing handle depending on the <paramref name="ownsHandle"/> parameter's value.</summary>
		/// <param name="ptr">A handle to take ownership of.</param>
		/// <param name="ownsHandle">Whether to release an existing handle.</param>
		/// <returns>An instance of the this class.</returns>
		public static Completion NewFromPointer(IntPtr ptr, bool ownsHandle) => GObject.Internal.InstanceWrapper.WrapHandle<Completion>(ptr, ownsHandle);
		/// <summary>
		/// The toggle reference must be added before the Unref, or the native object could be freed
		/// while it is still wrapped.
		/// </summary>
		private static Completion CreateInstance(IntPtr ptr)
		{
			Completion result = new Completion(new GtkSource.Internal.CompletionHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(result);
			GObject.Internal.Object.Unref(ptr);
			return result;
		}
		/// <summary>
		/// The toggle reference and Unref are deferred to Setup because they need the managed
		/// object, which does not exist until the base constructor has finished.
		/// </summary>
		private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
		{
			var handle = new GtkSource.Internal.CompletionHandle(GObject.Internal.Object.NewWithProperties(Completion.GetGType(), arguments));
			return new GObject.CreationData
			{
				Handle = handle,
				Setup = obj =>
				{
					GObject.Internal.InstanceCache.AddToggleRef(obj);
					GObject.Internal.Object.Unref(obj.Handle.DangerousGetHandle());
				}
			};
		}
		public static GObject.Type GetGType() => GtkSource.Internal.Completion.GetGType();
		/// <summary>
		/// Adds a toggle reference but does not Unref the incoming pointer.
		/// </summary>
		static object? GObject.InstanceFactory.Create(IntPtr ptr, bool ownedRef)
		{
			var ret = new Completion(new GtkSource.Internal.CompletionHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(ret);
			return ret;
		}
		/// <summary>
		/// casefoldQuery is expected to be casefolded already, since this method does no folding.
		/// An invalid native result is returned as null rather than as an empty attribute list.
		/// </summary>
		public static Pango.AttrList? FuzzyHighlight(string haystack, string casefoldQuery)
		{
			using (var haystackNative = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(haystack))
			{
				using (var casefoldQueryNative = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(casefoldQuery))
				{
					var result = GtkSource.Internal.Completion.FuzzyHighlight(haystackNative, casefoldQueryNative);
					return result.IsInvalid ? null : new Pango.AttrList(result);
				}
			}
		}
		/// <summary>Determine whether @casefold_needle matches @haystack using
		/// fuzzy match rules. If the needle matches, then @priority will be
		/// provided. A lower value of @priority indicates a better match.
		/// For example, a match on the first few characters would have a
		/// lower priority. You might want to take that into account when
		/// ordering your matches.</summary>
		/// <param name="haystack">Item to match</param>
		/// <param name="casefoldNeedle">Casefolded search term</param>
		/// <param name="priority">return location for match priority</param>
		/// <returns><c>TRUE</c> if there was a fuzzy match</returns>
		public static bool FuzzyMatch(string? haystack, string casefoldNeedle, out uint priority)
		{
			// A null haystack is passed to the native side as a null pointer, while the needle
			// must be non-null. The native strings live only until the using blocks exit.
			using (var haystackNative = GLib.Internal.NullableUtf8StringOwnedHandle.Create(haystack))
			{
				using (var casefoldNeedleNative = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(casefoldNeedle))
				{
					// A lower priority means a better match, so sort ascending on this value when
					// ordering matches.
					var result = GtkSource.Internal.Completion.FuzzyMatch(haystackNative, casefoldNeedleNative, out priority);
					return result;
				}
			}
		}
		/// <summary>Add a new provider to the completion object.</summary>
		/// <param name="provider">The completion provider to add to completion.</param>
		public void AddProvider(GtkSource.CompletionProvider provider)
		{
			// The cast requires the provider to derive from GObject.Object. An implementation that
			// does not will throw InvalidCastException here.
			GtkSource.Internal.Completion.AddProvider(Handle.DangerousGetHandle(), ((GObject.Object) provider).Handle.DangerousGetHandle());
		}
		/// <summary>Blocks interactive completion, meaning that the completion list will no
		/// longer be shown automatically. One usecase is to block interactive
		/// completion while deleting text from the buffer.
		/// To unblock interactive completion, see gtk_source_completion_unblock_interactive().</summary>
		public void BlockInteractive()
		{
			// Stays in effect until UnblockInteractive is called. Wrap deletions so that both
			// calls run.
			GtkSource.Internal.Completion.BlockInteractive(Handle.DangerousGetHandle());
		}
		/// <summary>Get the buffer bound to completion.</summary>
		/// <returns>The <c>GtkSourceBuffer</c> used by completion.</returns>
		public GtkSource.Buffer GetBuffer()
		{
			var result = GtkSource.Internal.Completion.GetBuffer(Handle.DangerousGetHandle());
			// False, so the returned reference is not taken over by the wrapper.
			return GObject.Internal.InstanceWrapper.WrapHandle<Buffer>(result, false);
		}
		/// <summary>Get the number of proposals that are used simultaneously when scrolling
		/// in the completion window. This is normally the number visible at the same time
		/// in the window.</summary>
		/// <returns>The number of proposals to page by</returns>
		public uint GetPageSize()
		{
			var result = GtkSource.Internal.Completion.GetPageSize(Handle.DangerousGetHandle());
			return result;
		}
		/// <summary>Get the view bound to completion.</summary>
		/// <returns>The <c>GtkSourceView</c> used by completion.</returns>
		public GtkSource.View GetView()
		{
			var result = GtkSource.Internal.Completion.GetView(Handle.DangerousGetHandle());
			// False, so the returned reference is not taken over by the wrapper.
			return GObject.Internal.InstanceWrapper.WrapHandle<View>(result, false);
		}
		/// <summary>Hide completion window</summary>
		public void Hide()
		{
			GtkSource.Internal.Completion.Hide(Handle.DangerousGetHandle());
		}
		/// <summary>Remove a completion provider from the completion object.</summary>
		/// <param name="provider">The completion provider to remove from completion.</param>
		public void RemoveProvider(GtkSource.CompletionProvider provider)
		{
			// Same cast as in AddProvider. The provider must be a GObject.Object for its handle to
			// be read.
			GtkSource.Internal.Completion.RemoveProvider(Handle.DangerousGetHandle(), ((GObject.Object) provider).Handle.DangerousGetHandle());
		}
		/// <summary>Set the number of proposals that are used simultaneously when scrolling
		/// in the completion window. This is normally the number visible at the same time
		/// in the window.</summary>
		/// <param name="pageSize">The number of proposals to page by</param>
		public void SetPageSize(uint pageSize)
		{
			// Also reachable through the PageSize property. Both write the same native value.
			GtkSource.Internal.Completion.SetPageSize(Handle.DangerousGetHandle(), pageSize);
		}
		/// <summary>Show completion window.</summary>
		public void Show()
		{
			GtkSource.Internal.Completion.Show(Handle.DangerousGetHandle());
		}
		/// <summary>Unblocks interactive completion.</summary>
		public void UnblockInteractive()
		{
			// Reverses BlockInteractive.
			GtkSource.Internal.Completion.UnblockInteractive(Handle.DangerousGetHandle());
		}
	}
}
