namespace GtkSource
{
    /// <summary>
    /// A parameters class for a <see cref="SearchContext"/>.
    /// 
    /// <see cref="SearchSettings"/> is an object to define the search parameters used in
    /// a <see cref="SearchContext"/>.
    /// A <see cref="SearchContext"/> contains a <see cref="SearchSettings"/> instance.
    /// </summary>
    /// <remarks>
    /// This object can be shared among several <see cref="SearchContext"/> objects.
    /// </remarks>
    [GObject.HandleAttribute<GtkSource.Internal.SearchSettingsHandle>]
    public class SearchSettings : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory
    {
        /// <summary>
        /// Search at word boundaries.
        /// </summary>
#pragma warning disable CS1591
        public static readonly GObject.Property<bool, SearchSettings> AtWordBoundariesPropertyDefinition = new GObject.Property<bool, SearchSettings>("at-word-boundaries", "AtWordBoundaries");
#pragma warning restore CS1591

        /// <summary>
        /// Search is case sensitive.
        /// </summary>
#pragma warning disable CS1591
        public static readonly GObject.Property<bool, SearchSettings> CaseSensitivePropertyDefinition = new GObject.Property<bool, SearchSettings>("case-sensitive", "CaseSensitive");
#pragma warning restore CS1591

        /// <summary>
        /// Whether regex search is enabled.
        /// </summary>
#pragma warning disable CS1591
        public static readonly GObject.Property<bool, SearchSettings> RegexEnabledPropertyDefinition = new GObject.Property<bool, SearchSettings>("regex-enabled", "RegexEnabled");
#pragma warning restore CS1591

        /// <summary>
        /// Text to search or replace.
        /// </summary>
#pragma warning disable CS1591
        public static readonly GObject.Property<string, SearchSettings> SearchTextPropertyDefinition = new GObject.Property<string, SearchSettings>("search-text", "SearchText");
#pragma warning restore CS1591

        /// <summary>
        /// Search only visible regions.
        /// </summary>
#pragma warning disable CS1591
        public static readonly GObject.Property<bool, SearchSettings> VisibleOnlyPropertyDefinition = new GObject.Property<bool, SearchSettings>("visible-only", "VisibleOnly");
#pragma warning restore CS1591

        /// <summary>
        /// Wrap around.
        /// </summary>
#pragma warning disable CS1591
        public static readonly GObject.Property<bool, SearchSettings> WrapAroundPropertyDefinition = new GObject.Property<bool, SearchSettings>("wrap-around", "WrapAround");
#pragma warning restore CS1591

        /// <summary>
        /// Search at word boundaries.
        /// </summary>
        public bool AtWordBoundaries
        {
            get => GtkSource.Internal.SearchSettings.GetAtWordBoundaries(Handle.DangerousGetHandle());
            set => GtkSource.Internal.SearchSettings.SetAtWordBoundaries(Handle.DangerousGetHandle(), value);
        }

        /// <summary>
        /// Search is case sensitive.
        /// </summary>
        public bool CaseSensitive
        {
            get => GtkSource.Internal.SearchSettings.GetCaseSensitive(Handle.DangerousGetHandle());
            set => GtkSource.Internal.SearchSettings.SetCaseSensitive(Handle.DangerousGetHandle(), value);
        }

        /// <summary>
        /// Whether regex search is enabled.
        /// </summary>
        public bool RegexEnabled
        {
            get => GtkSource.Internal.SearchSettings.GetRegexEnabled(Handle.DangerousGetHandle());
            set => GtkSource.Internal.SearchSettings.SetRegexEnabled(Handle.DangerousGetHandle(), value);
        }

        /// <summary>
        /// Text to search or replace.
        /// </summary>
        public string SearchText
        {
            // Reads and writes through the "search-text" GObject property rather than the typed
            // SetSearchText method.
            get => SearchTextPropertyDefinition.Get(this);
            set => SearchTextPropertyDefinition.Set(this, value);
        }

        /// <summary>
        /// Search only visible regions.
        /// </summary>
        public bool VisibleOnly
        {
            get => GtkSource.Internal.SearchSettings.GetVisibleOnly(Handle.DangerousGetHandle());
            set => GtkSource.Internal.SearchSettings.SetVisibleOnly(Handle.DangerousGetHandle(), value);
        }

        /// <summary>
        /// Wrap around.
        /// </summary>
        public bool WrapAround
        {
            get => GtkSource.Internal.SearchSettings.GetWrapAround(Handle.DangerousGetHandle());
            set => GtkSource.Internal.SearchSettings.SetWrapAround(Handle.DangerousGetHandle(), value);
        }

        protected internal SearchSettings(GtkSource.Internal.SearchSettingsHandle handle) : base(handle)
        {
        }

        /// <summary>
        /// Using this constructor raises warning GirCore1007. New and NewWithProperties build the
        /// same object through CreateInstance.
        /// </summary>
        [System.Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
        public SearchSettings(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
        {
        }

        [System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
        protected SearchSettings(GObject.CreationData data) : base(data)
        {

        }

        /// <summary>
        /// Creates a new object. The object will be created using the g_object_new functions. This means that it will also be created based on the ConstructArguments.
        /// </summary>
        public static SearchSettings NewWithProperties(GObject.ConstructArgument[] constructArguments)
        {
            // Uses the GType registered for SearchSettings, so construct arguments must name
            // properties of this class, such as "search-text" or "wrap-around".
            var ptr = GObject.Internal.Object.NewWithProperties(
                objectType: SearchSettings.GetGType(),
                constructArguments: constructArguments
            );

            return CreateInstance(ptr);
        }

        /// <summary>
        /// Constructs a <see cref="SearchSettings"/> from an unowned pointer.
        /// </summary>
        /// <param name = "ptr">A <see cref="nint"/></param>
        /// <param name = "ownsHandle">Whether the current owner owns the handle.</param>
        public static SearchSettings NewFromPointer(nint ptr, bool ownsHandle) => GObject.Internal.InstanceWrapper.WrapHandle<SearchSettings>(ptr, ownsHandle);

        /// <summary>
        /// Construct a new <see cref="SearchSettings"/>.
        /// </summary>
        /// <returns>A new search settings.</returns>
        public static SearchSettings New()
        {
            // Returns a full reference that CreateInstance takes over. Pass the resulting object
            // to SearchContext.New to share it among several contexts.
            var nativeResult = GtkSource.Internal.SearchSettings.New();
            return CreateInstance (nativeResult);
        }

        /// <summary>
        /// Same ownership rule as SearchContext.CreateInstance. The native constructor's full
        /// reference is released only after the toggle reference is added, so the count never drops
        /// to zero in between.
        /// </summary>
        private static SearchSettings CreateInstance(nint ptr)
        {
            var newObject = new SearchSettings(new GtkSource.Internal.SearchSettingsHandle(ptr));
            GObject.Internal.InstanceCache.AddToggleRef(newObject);
            // Must follow AddToggleRef; without it the native object keeps an extra reference and
            // is never freed.
            GObject.Internal.Object.Unref(ptr);
            return newObject;
        }

        /// <summary>
        /// Backs the obsolete constructor. The managed object does not exist yet, so the
        /// toggle-reference and unref steps run later in Setup, in the same order as
        /// CreateInstance.
        /// </summary>
        private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
        {
            var ptr = GObject.Internal.Object.NewWithProperties(
                objectType: GetGType(),
                constructArguments: arguments
            );

            var handle = new GtkSource.Internal.SearchSettingsHandle(ptr);

            return new GObject.CreationData(){
                Handle = handle,
                Setup = (obj) => {
                    // Toggle reference first, then drop the creation reference, so the object
                    // stays alive across both calls.
                    GObject.Internal.InstanceCache.AddToggleRef(obj);
                    GObject.Internal.Object.Unref(obj.Handle.DangerousGetHandle());
                }
            };
        }

        public static new GObject.Type GetGType() => GtkSource.Internal.SearchSettings.GetGType();
        /// <summary>
        /// Wraps an already existing native pointer. No reference is released here, unlike
        /// CreateInstance, which drops the constructor's reference.
        /// </summary>
        static object GObject.InstanceFactory.Create(nint ptr, bool ownedRef)
        {
            var newObject = new SearchSettings(new GtkSource.Internal.SearchSettingsHandle(ptr));
            GObject.Internal.InstanceCache.AddToggleRef(newObject);
            return newObject;
        }

        /// <returns><see langword="true"/> if the search should be at word boundaries.</returns>
        public bool GetAtWordBoundaries()
        {
            var nativeResult = GtkSource.Internal.SearchSettings.GetAtWordBoundaries(Handle.DangerousGetHandle());
            return nativeResult;
        }

        /// <returns><see langword="true"/> if the search is case sensitive.</returns>
        public bool GetCaseSensitive()
        {
            var nativeResult = GtkSource.Internal.SearchSettings.GetCaseSensitive(Handle.DangerousGetHandle());
            return nativeResult;
        }

        /// <returns><see langword="true"/> if regex search is enabled.</returns>
        public bool GetRegexEnabled()
        {
            var nativeResult = GtkSource.Internal.SearchSettings.GetRegexEnabled(Handle.DangerousGetHandle());
            return nativeResult;
        }

        /// <returns>the text to search.</returns>
        public string? GetSearchText()
        {
            var nativeResult = GtkSource.Internal.SearchSettings.GetSearchText(Handle.DangerousGetHandle());
            // The native string is converted to a managed string. The result may be null when no
            // search text is set, which the nullable return type reflects.
            return nativeResult.ConvertToString();
        }

        /// <returns><see langword="true"/> if it searches only in visible regions.</returns>
        [Version("5.12")]
        public bool GetVisibleOnly()
        {
            // Marked as available from 5.12 by the Version attribute, as are SetVisibleOnly and
            // the VisibleOnly property that calls the same native functions.
            var nativeResult = GtkSource.Internal.SearchSettings.GetVisibleOnly(Handle.DangerousGetHandle());
            return nativeResult;
        }

        /// <returns><see langword="true"/> if the search and replace wrap around the end/beginning of the buffer.</returns>
        public bool GetWrapAround()
        {
            var nativeResult = GtkSource.Internal.SearchSettings.GetWrapAround(Handle.DangerousGetHandle());
            return nativeResult;
        }

        /// <summary>
        /// Sets whether the search should be at word boundaries.
        /// </summary>
        /// <param name = "atWordBoundaries">Whether the search should be at word boundaries.</param>
        public void SetAtWordBoundaries(bool atWordBoundaries)
        {
            GtkSource.Internal.SearchSettings.SetAtWordBoundaries(Handle.DangerousGetHandle(), atWordBoundaries);
        }

        /// <summary>
        /// Sets whether the search is case sensitive.
        /// </summary>
        /// <param name = "caseSensitive">Whether the search is case sensitive.</param>
        public void SetCaseSensitive(bool caseSensitive)
        {
            GtkSource.Internal.SearchSettings.SetCaseSensitive(Handle.DangerousGetHandle(), caseSensitive);
        }

        /// <summary>
        /// Enables or disables the regex search.
        /// </summary>
        /// <param name = "regexEnabled">
        /// Whether to interpret the search text as a GLib regular expression.
        /// See also <see cref="SearchContext.RegexError"/>.
        /// </param>
        public void SetRegexEnabled(bool regexEnabled)
        {
            // When enabled, the search text is compiled as a GLib regular expression, and compile
            // failures surface through SearchContext.RegexError.
            GtkSource.Internal.SearchSettings.SetRegexEnabled(Handle.DangerousGetHandle(), regexEnabled);
        }

        /// <summary>
        /// Sets the text to search.
        /// </summary>
        /// <param name = "searchText">The text to search (can be <see langword="null"/>).</param>
        public void SetSearchText(string? searchText)
        {
            // A null searchText becomes a zero pointer. The native string handle is disposed when
            // the method returns, after the native setter has run.
            using var searchText_ = GLib.Internal.NullableUtf8StringOwnedHandle.Create(searchText);
            GtkSource.Internal.SearchSettings.SetSearchText(Handle.DangerousGetHandle(), searchText_);
        }

        /// <summary>
        /// Sets whether it searches only in visible regions.
        /// </summary>
        /// <param name = "visibleOnly">
        /// 
        /// <see langword="true"/> if it searches only in visible regions.
        /// </param>
        [Version("5.12")]
        public void SetVisibleOnly(bool visibleOnly)
        {
            // Same 5.12 availability as GetVisibleOnly.
            GtkSource.Internal.SearchSettings.SetVisibleOnly(Handle.DangerousGetHandle(), visibleOnly);
        }

        /// <summary>
        /// Sets whether the search and replace should wrap around the end/beginning
        /// of the buffer.
        /// </summary>
        /// <param name = "wrapAround">
        /// 
        /// <see langword="true"/> to enable search wrapping.
        /// </param>
        public void SetWrapAround(bool wrapAround)
        {
            // With wrapping off, a search that reaches the end or beginning of the buffer reports
            // no match. hasWrappedAround in SearchContext is set only when wrapping is enabled.
            GtkSource.Internal.SearchSettings.SetWrapAround(Handle.DangerousGetHandle(), wrapAround);
        }
    }

    /// <summary>
    /// Class structure for <see cref="SearchSettings"/>.
    /// </summary>
    public sealed class SearchSettingsClass
    {
        public GtkSource.Internal.SearchSettingsClassOwnedHandle Handle { get; }

        public SearchSettingsClass(GtkSource.Internal.SearchSettingsClassOwnedHandle handle)
        {
            Handle = handle;
        }

        /// <summary>
        /// Allocates a fresh class structure whose handle this instance owns.
        /// </summary>
        public SearchSettingsClass() : this(GtkSource.Internal.SearchSettingsClassOwnedHandle.Create())
        {
        }

        /// <summary>
        /// A null argument is never equal. The same instance is equal, and other instances compare
        /// through Handle.Equals.
        /// </summary>
        public bool Equals(SearchSettingsClass other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;

            return Handle.Equals(other.Handle);
        }

        /// <summary>
        /// Forwards to the typed overload with the arguments swapped. Non-matching types and null
        /// give false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!ReferenceEquals(this, obj))
                return (obj as SearchSettingsClass)?.Equals(this) == true;
            return true;
        }

        /// <summary>
        /// Built from Handle so that equal instances produce equal hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            return Handle.GetHashCode();
        }
    }
}
