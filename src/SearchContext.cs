using System;

namespace GtkSource
{
    /// <summary>
    /// A search context.
    /// 
    /// <see cref="SearchContext"/> is an object to easily define what to search inside a
    /// <see cref="Buffer"/>.
    /// 
    /// It is also used to replace all occurrences of the search text with newly
    /// given text. See e.g. <see cref="ReplaceAll"/>.
    /// 
    /// It is possible, however, to search and replace separately, making use of
    /// iterators, see <see cref="Forward"/> and <see cref="Replace"/>.
    /// </summary>
    [GObject.HandleAttribute<GtkSource.Internal.SearchContextHandle>]
    public class SearchContext : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory
    {
        /// <summary>
        /// Buffer to search into.
        /// </summary>
#pragma warning disable CS1591
        public static readonly GObject.Property<Buffer, SearchContext> BufferPropertyDefinition = new GObject.Property<Buffer, SearchContext>("buffer", "Buffer");
#pragma warning restore CS1591

        /// <summary>
        /// Highlight all the matches.
        /// </summary>
#pragma warning disable CS1591
        public static readonly GObject.Property<bool, SearchContext> HighlightPropertyDefinition = new GObject.Property<bool, SearchContext>("highlight", "Highlight");
#pragma warning restore CS1591

        /// <summary>
        /// Style used to highlight matching text.
        /// </summary>
#pragma warning disable CS1591
        public static readonly GObject.Property<Style, SearchContext> MatchStylePropertyDefinition = new GObject.Property<Style, SearchContext>("match-style", "MatchStyle");
#pragma warning restore CS1591

        /// <summary>
        /// Number of occurrences (if locatable).
        /// </summary>
#pragma warning disable CS1591
        public static readonly GObject.Property<int, SearchContext> OccurrencesCountPropertyDefinition = new GObject.Property<int, SearchContext>("occurrences-count", "OccurrencesCount");
#pragma warning restore CS1591

        /// <summary>
        /// Error from the regex search mode.
        /// </summary>
        /// <remarks>
        /// In normal conditions, the property value is <see langword="null"/> to mean that
        /// there is no error.
        /// </remarks>
#pragma warning disable CS1591
        public static readonly GObject.Property<GLib.Error, SearchContext> RegexErrorPropertyDefinition = new GObject.Property<GLib.Error, SearchContext>("regex-error", "RegexError");
#pragma warning restore CS1591

        /// <summary>
        /// Settings.
        /// </summary>
#pragma warning disable CS1591
        public static readonly GObject.Property<SearchSettings, SearchContext> SettingsPropertyDefinition = new GObject.Property<SearchSettings, SearchContext>("settings", "Settings");
#pragma warning restore CS1591

        /// <summary>
        /// Buffer to search into.
        /// </summary>
        public Buffer Buffer
        {
            get => BufferPropertyDefinition.Get(this);
        }

        /// <summary>
        /// Highlight all the matches.
        /// </summary>
        public bool Highlight
        {
            get => GtkSource.Internal.SearchContext.GetHighlight(Handle.DangerousGetHandle());
            set => GtkSource.Internal.SearchContext.SetHighlight(Handle.DangerousGetHandle(), value);
        }

        /// <summary>
        /// Style used to highlight matching text.
        /// </summary>
        public Style MatchStyle
        {
            get => MatchStylePropertyDefinition.Get(this);
            set => MatchStylePropertyDefinition.Set(this, value);
        }

        /// <summary>
        /// Number of occurrences (if locatable).
        /// </summary>
        public int OccurrencesCount
        {
            get => GtkSource.Internal.SearchContext.GetOccurrencesCount(Handle.DangerousGetHandle());
        }

        /// <summary>
        /// Error from the regex search mode.
        /// </summary>
        /// <remarks>
        /// In normal conditions, the property value is <see langword="null"/> to mean that
        /// there is no error.
        /// </remarks>
        public GLib.Error RegexError
        {
            get => RegexErrorPropertyDefinition.Get(this);
        }

        /// <summary>
        /// Settings.
        /// </summary>
        public SearchSettings Settings
        {
            get => SettingsPropertyDefinition.Get(this);
        }

        /// <summary>
        /// Only wraps the handle; the callers of this constructor do the reference bookkeeping.
        /// </summary>
        protected internal SearchContext(GtkSource.Internal.SearchContextHandle handle) : base(handle)
        {
        }

        /// <summary>
        /// Using this constructor raises warning GirCore1007. New and NewWithProperties create the
        /// same object through CreateInstance.
        /// </summary>
        [System.Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
        public SearchContext(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
        {
        }

        [System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
        protected SearchContext(GObject.CreationData data) : base(data)
        {

        }

        /// <summary>
        /// Creates a new object. The object will be created using the g_object_new functions. This means that it will also be created based on the ConstructArguments.
        /// </summary>
        public static SearchContext NewWithProperties(GObject.ConstructArgument[] constructArguments)
        {
            // g_object_new returns a full reference, which CreateInstance takes over and releases
            // after adding its toggle reference.
            var ptr = GObject.Internal.Object.NewWithProperties(
                objectType: SearchContext.GetGType(),
                constructArguments: constructArguments
            );

            return CreateInstance(ptr);
        }

        /// <summary>
        /// Constructs a <see cref="SearchContext"/> from an unowned pointer.
        /// </summary>
        /// <param name = "ptr">A <see cref="nint"/></param>
        /// <param name = "ownsHandle">Whether the current owner owns the handle.</param>
        public static SearchContext NewFromPointer(nint ptr, bool ownsHandle) => GObject.Internal.InstanceWrapper.WrapHandle<SearchContext>(ptr, ownsHandle);

        /// <summary>
        /// Construct a new <see cref="SearchContext"/>.
        /// </summary>
        /// <param name = "buffer">A <see cref="GtkSource.Buffer"/> object.</param>
        /// <param name = "settings">Search settings, or <see langword="null"/> for default search settings.</param>
        /// <returns>A new search context.</returns>
        public static SearchContext New(GtkSource.Buffer buffer, GtkSource.SearchSettings? settings)
        {
            var buffer_ = buffer.Handle.DangerousGetHandle();
            // A null settings argument becomes a zero pointer, which the native constructor treats
            // as a request for default search settings.
            var settings_ = settings is null ? IntPtr.Zero : settings.Handle.DangerousGetHandle();
            var nativeResult = GtkSource.Internal.SearchContext.New(buffer_, settings_);
            return CreateInstance (nativeResult);
        }

        /// <summary>
        /// Wraps a pointer that a native constructor returned with a full reference. The toggle
        /// reference is added first and only then is the constructor's own reference dropped.
        /// Swapping the two steps could let the count reach zero and free the object while the
        /// wrapper still holds its pointer. Leaving out the unref would keep one extra reference
        /// that nothing ever releases.
        /// </summary>
        private static SearchContext CreateInstance(nint ptr)
        {
            var newObject = new SearchContext(new GtkSource.Internal.SearchContextHandle(ptr));
            GObject.Internal.InstanceCache.AddToggleRef(newObject);
            // Must stay after AddToggleRef; see the summary above.
            GObject.Internal.Object.Unref(ptr);
            return newObject;
        }

        /// <summary>
        /// Builds the native object for the obsolete public constructor. The managed object does
        /// not exist yet at this point, so the reference bookkeeping is deferred into Setup. Setup
        /// receives that object and applies the same add-then-unref order as CreateInstance.
        /// </summary>
        private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
        {
            var ptr = GObject.Internal.Object.NewWithProperties(
                objectType: GetGType(),
                constructArguments: arguments
            );

            var handle = new GtkSource.Internal.SearchContextHandle(ptr);

            return new GObject.CreationData(){
                Handle = handle,
                Setup = (obj) => {
                    // Adding the toggle reference before the unref keeps the native count above
                    // zero throughout.
                    GObject.Internal.InstanceCache.AddToggleRef(obj);
                    GObject.Internal.Object.Unref(obj.Handle.DangerousGetHandle());
                }
            };
        }

        /// <summary>
        /// The new modifier hides the inherited GetGType, so this returns the type registered for
        /// SearchContext. NewWithProperties and CreateLegacy pass that type to g_object_new.
        /// </summary>
        public static new GObject.Type GetGType() => GtkSource.Internal.SearchContext.GetGType();
        /// <summary>
        /// Wraps a pointer that already exists natively. Unlike CreateInstance, no reference is
        /// released here, so the toggle reference is added on top of whatever references the
        /// pointer already carries.
        /// </summary>
        static object GObject.InstanceFactory.Create(nint ptr, bool ownedRef)
        {
            var newObject = new SearchContext(new GtkSource.Internal.SearchContextHandle(ptr));
            GObject.Internal.InstanceCache.AddToggleRef(newObject);
            return newObject;
        }

        /// <summary>
        /// Synchronous backward search. Calling this function can be expensive.
        /// 
        /// See <see cref="Forward"/> for more details.
        /// </summary>
        /// <param name = "iter">start of search</param>
        /// <param name = "matchStart">return location for start of match, or <see langword="null"/></param>
        /// <param name = "matchEnd">return location for end of match, or <see langword="null"/></param>
        /// <returns>Whether a match was found.</returns>
        public bool Backward(Gtk.TextIter iter, out Gtk.TextIter matchStart, out Gtk.TextIter matchEnd, out bool hasWrappedAround)
        {
            // The out iterators are allocated before the call so the native search has storage to
            // write the match bounds into. Their contents are meaningful only when a match was
            // found.
            matchStart = new Gtk.TextIter();
            matchEnd = new Gtk.TextIter();
            return GtkSource.Internal.SearchContext.Backward(Handle.DangerousGetHandle(), iter.Handle, matchStart.Handle, matchEnd.Handle, out hasWrappedAround);
        }

        /// <summary>
        /// Starts an asynchronous backward search. The callback runs on the main context once the
        /// search has finished; pass its result to <see cref="BackwardFinish"/>.
        /// </summary>
        /// <param name = "iter">start of search</param>
        /// <param name = "cancellable">a <see cref="Gio.Cancellable"/>, or <see langword="null"/></param>
        /// <param name = "callback">called when the search has finished</param>
        public void BackwardAsync(Gtk.TextIter iter, Gio.Cancellable? cancellable, Gio.AsyncReadyCallback callback)
        {
            // The handler keeps itself and the managed callback alive until native code has
            // called it.
            var callback_ = new Gio.Internal.AsyncReadyCallbackAsyncHandler(callback);
            var cancellable_ = cancellable is null ? IntPtr.Zero : cancellable.Handle.DangerousGetHandle();
            GtkSource.Internal.SearchContext.BackwardAsync(Handle.DangerousGetHandle(), iter.Handle, cancellable_, callback_.NativeCallback, IntPtr.Zero);
        }

        /// <summary>
        /// Finishes an asynchronous backward search operation.
        /// </summary>
        /// <param name = "result">the <see cref="Gio.AsyncResult"/> that was given to the callback.</param>
        /// <param name = "matchStart">return location for start of match, or <see langword="null"/></param>
        /// <param name = "matchEnd">return location for end of match, or <see langword="null"/></param>
        /// <param name = "hasWrappedAround">return location for whether the search has wrapped around to the end of the buffer, if search wrapping is enabled</param>
        /// <returns>whether the match was found.</returns>
        /// <exception cref="GLib.GException">Thrown when an unmanaged error is returned from the method.</exception>
        public bool BackwardFinish(Gio.AsyncResult result, out Gtk.TextIter matchStart, out Gtk.TextIter matchEnd, out bool hasWrappedAround)
        {
            GLib.Internal.ErrorOwnedHandle error_;
            matchStart = new Gtk.TextIter();
            matchEnd = new Gtk.TextIter();
            // The result is cast to GObject.Object only to reach its native handle. An AsyncResult
            // implementation that is not a GObject.Object throws InvalidCastException here, before
            // any native call.
            var nativeReturn = GtkSource.Internal.SearchContext.BackwardFinish(Handle.DangerousGetHandle(), ((GObject.Object) result).Handle.DangerousGetHandle(), matchStart.Handle, matchEnd.Handle, out hasWrappedAround, out error_);
            // An invalid error handle means no error was set. When one is set, the native return
            // value is discarded and the error handle is given to the thrown GException.
            if (!error_.IsInvalid)
                throw new GLib.GException (error_);
            return nativeReturn;
        }

        /// <summary>
        /// Synchronous forward search. Calling this function can be expensive.
        /// </summary>
        /// <param name = "iter">start of search</param>
        /// <param name = "matchStart">return location for start of match, or <see langword="null"/></param>
        /// <param name = "matchEnd">return location for end of match, or <see langword="null"/></param>
        /// <returns>Whether a match was found.</returns>
        public bool Forward(Gtk.TextIter iter, out Gtk.TextIter matchStart, out Gtk.TextIter matchEnd, out bool hasWrappedAround)
        {
            // Same as in Backward: fresh iterators receive the match bounds and are meaningful
            // only when the method returns true.
            matchStart = new Gtk.TextIter();
            matchEnd = new Gtk.TextIter();
            return GtkSource.Internal.SearchContext.Forward(Handle.DangerousGetHandle(), iter.Handle, matchStart.Handle, matchEnd.Handle, out hasWrappedAround);
        }

        /// <summary>
        /// Starts an asynchronous forward search. The callback runs on the main context once the
        /// search has finished; pass its result to <see cref="ForwardFinish"/>.
        /// </summary>
        /// <param name = "iter">start of search</param>
        /// <param name = "cancellable">a <see cref="Gio.Cancellable"/>, or <see langword="null"/></param>
        /// <param name = "callback">called when the search has finished</param>
        public void ForwardAsync(Gtk.TextIter iter, Gio.Cancellable? cancellable, Gio.AsyncReadyCallback callback)
        {
            // The handler keeps itself and the managed callback alive until native code has
            // called it.
            var callback_ = new Gio.Internal.AsyncReadyCallbackAsyncHandler(callback);
            var cancellable_ = cancellable is null ? IntPtr.Zero : cancellable.Handle.DangerousGetHandle();
            GtkSource.Internal.SearchContext.ForwardAsync(Handle.DangerousGetHandle(), iter.Handle, cancellable_, callback_.NativeCallback, IntPtr.Zero);
        }

        /// <summary>
        /// Finishes an asynchronous forward search operation.
        /// </summary>
        /// <param name = "result">the <see cref="Gio.AsyncResult"/> that was given to the callback.</param>
        /// <param name = "matchStart">return location for start of match, or <see langword="null"/></param>
        /// <param name = "matchEnd">return location for end of match, or <see langword="null"/></param>
        /// <param name = "hasWrappedAround">return location for whether the search has wrapped around to the end of the buffer, if search wrapping is enabled</param>
        /// <returns>whether the match was found.</returns>
        /// <exception cref="GLib.GException">Thrown when an unmanaged error is returned from the method.</exception>
        public bool ForwardFinish(Gio.AsyncResult result, out Gtk.TextIter matchStart, out Gtk.TextIter matchEnd, out bool hasWrappedAround)
        {
            GLib.Internal.ErrorOwnedHandle error_;
            matchStart = new Gtk.TextIter();
            matchEnd = new Gtk.TextIter();
            // Same casting rule as BackwardFinish: result must be a GObject.Object.
            var nativeReturn = GtkSource.Internal.SearchContext.ForwardFinish(Handle.DangerousGetHandle(), ((GObject.Object) result).Handle.DangerousGetHandle(), matchStart.Handle, matchEnd.Handle, out hasWrappedAround, out error_);
            // No error set means the handle is invalid; otherwise the return value is dropped and
            // the error is thrown.
            if (!error_.IsInvalid)
                throw new GLib.GException (error_);
            return nativeReturn;
        }

        /// <returns>the associated <see cref="Buffer"/>.</returns>
        public GtkSource.Buffer GetBuffer()
        {
            var nativeResult = GtkSource.Internal.SearchContext.GetBuffer(Handle.DangerousGetHandle());
            // The buffer is wrapped with ownsHandle false, so this wrapper does not release the
            // reference that the context holds.
            return GObject.Internal.InstanceWrapper.WrapHandle<GtkSource.Buffer>(handle: nativeResult, ownsHandle: false);
        }

        /// <returns>Whether to highlight the matching text.</returns>
        public bool GetHighlight()
        {
            var nativeResult = GtkSource.Internal.SearchContext.GetHighlight(Handle.DangerousGetHandle());
            return nativeResult;
        }

        public GtkSource.Style? GetMatchStyle()
        {
            var nativeResult = GtkSource.Internal.SearchContext.GetMatchStyle(Handle.DangerousGetHandle());
            // A zero pointer from the native side yields null instead of a wrapper. The style is
            // wrapped as not owned, like the buffer.
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<GtkSource.Style>(handle: nativeResult, ownsHandle: false);
        }

        /// <summary>
        /// Gets the position of the occurrence delimited by @match_start and @match_end.
        /// </summary>
        /// <param name = "matchStart">start of the match.</param>
        /// <param name = "matchEnd">end of the match.</param>
        /// <returns>the position of the match.</returns>
        public int GetOccurrencePosition(Gtk.TextIter matchStart, Gtk.TextIter matchEnd)
        {
            var nativeResult = GtkSource.Internal.SearchContext.GetOccurrencePosition(Handle.DangerousGetHandle(), matchStart.Handle, matchEnd.Handle);
            return nativeResult;
        }

        /// <summary>
        /// Gets the number of occurrences.
        /// </summary>
        /// <returns>the occurrences count.</returns>
        public int GetOccurrencesCount()
        {
            var nativeResult = GtkSource.Internal.SearchContext.GetOccurrencesCount(Handle.DangerousGetHandle());
            return nativeResult;
        }

        /// <summary>
        /// Gets the regex error.
        /// </summary>
        /// <returns>
        /// the regex error, or <see langword="null"/> if there is none.
        /// </returns>
        public GLib.Error GetRegexError()
        {
            var nativeResult = GtkSource.Internal.SearchContext.GetRegexError(Handle.DangerousGetHandle());
            // An invalid native handle means there is no regex error and maps to null. Otherwise a
            // new managed Error wraps the handle.
            return nativeResult.IsInvalid ? null : new GLib.Error(nativeResult);
        }

        /// <returns>the <see cref="SearchSettings"/>.</returns>
        public GtkSource.SearchSettings GetSettings()
        {
            var nativeResult = GtkSource.Internal.SearchContext.GetSettings(Handle.DangerousGetHandle());
            // Wrapped as not owned. The same settings object may be shared by several contexts, so
            // changes made through the returned object affect all of them.
            return GObject.Internal.InstanceWrapper.WrapHandle<GtkSource.SearchSettings>(nativeResult, false);
        }

        /// <summary>
        /// Replaces the search match by the @replace string.
        /// </summary>
        /// <param name = "matchStart">start of the match to replace</param>
        /// <param name = "matchEnd">end of the match to replace</param>
        /// <param name = "replace">replacement string</param>
        /// <param name = "replaceLength">length of @replace (in bytes), or -1</param>
        /// <returns>whether the match has been replaced.</returns>
        /// <exception cref="GLib.GException">Thrown when an unmanaged error is returned from the method.</exception>
        public bool Replace(Gtk.TextIter matchStart, Gtk.TextIter matchEnd, string replace, int replaceLength)
        {
            // The replacement becomes a native UTF-8 string handle. It is disposed when the method
            // returns, after the synchronous native call has finished with it.
            using var replace_ = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(replace);
            GLib.Internal.ErrorOwnedHandle error_;
            // replaceLength counts UTF-8 bytes, not C# chars. For "é" it is 2, while
            // replace.Length is 1. Passing -1 makes the native side read the whole string up to
            // its terminator.
            var nativeReturn = GtkSource.Internal.SearchContext.Replace(Handle.DangerousGetHandle(), matchStart.Handle, matchEnd.Handle, replace_, replaceLength, out error_);
            // Same error convention as the Finish methods: a set error replaces the boolean result
            // with a GException.
            if (!error_.IsInvalid)
                throw new GLib.GException (error_);
            return nativeReturn;
        }

        /// <summary>
        /// Replaces all search matches by the @replace string.
        /// </summary>
        /// <param name = "replace">replacement string</param>
        /// <param name = "replaceLength">length of @replace (in bytes), or -1</param>
        /// <returns>the number of matches replaced.</returns>
        /// <exception cref="GLib.GException">Thrown when an unmanaged error is returned from the method.</exception>
        public uint ReplaceAll(string replace, int replaceLength)
        {
            using var replace_ = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(replace);
            GLib.Internal.ErrorOwnedHandle error_;
            // The count is unsigned and is 0 when nothing matched. replaceLength follows the same
            // byte rule as Replace.
            var nativeReturn = GtkSource.Internal.SearchContext.ReplaceAll(Handle.DangerousGetHandle(), replace_, replaceLength, out error_);
            if (!error_.IsInvalid)
                throw new GLib.GException (error_);
            return nativeReturn;
        }

        /// <summary>
        /// Sets whether to highlight the matching text.
        /// </summary>
        /// <param name = "highlight">Whether to highlight the matching text.</param>
        public void SetHighlight(bool highlight)
        {
            GtkSource.Internal.SearchContext.SetHighlight(Handle.DangerousGetHandle(), highlight);
        }

        public void SetMatchStyle(GtkSource.Style? matchStyle)
        {
            // A null style is passed to the native setter as a zero pointer.
            var matchStyle_ = matchStyle is null ? IntPtr.Zero : matchStyle.Handle.DangerousGetHandle();
            GtkSource.Internal.SearchContext.SetMatchStyle(Handle.DangerousGetHandle(), matchStyle_);
        }
    }

    /// <summary>
    /// Class structure for <see cref="SearchContext"/>.
    /// </summary>
    public sealed class SearchContextClass
    {
        public GtkSource.Internal.SearchContextClassOwnedHandle Handle { get; }

        public SearchContextClass(GtkSource.Internal.SearchContextClassOwnedHandle handle)
        {
            Handle = handle;
        }

        /// <summary>
        /// Allocates a fresh class structure whose handle this instance owns.
        /// </summary>
        public SearchContextClass() : this(GtkSource.Internal.SearchContextClassOwnedHandle.Create())
        {
        }

        /// <summary>
        /// A null argument is never equal. The same instance short-circuits to true, and any other
        /// instance is compared through Handle.Equals.
        /// </summary>
        public bool Equals(SearchContextClass other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;

            return Handle.Equals(other.Handle);
        }

        /// <summary>
        /// Forwards to the typed overload with the arguments swapped. Anything that is not a
        /// SearchContextClass, including null, gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!ReferenceEquals(this, obj))
                return (obj as SearchContextClass)?.Equals(this) == true;
            return true;
        }

        /// <summary>
        /// Derived from Handle so that it agrees with Equals, which also compares handles.
        /// </summary>
        public override int GetHashCode()
        {
            return Handle.GetHashCode();
        }
    }
}
