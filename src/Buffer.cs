using System;
using System.Diagnostics.CodeAnalysis;

namespace GtkSource {
	/// <summary>
	/// Managed wrapper for a GtkSourceBuffer. Each construction path below registers a toggle
	/// reference in the instance cache, which ties the native object's lifetime to this wrapper.
	/// </summary>
	[GObject.HandleAttribute<GtkSource.Internal.BufferHandle>]
	public class Buffer : Gtk.TextBuffer, GObject.GTypeProvider, GObject.InstanceFactory
	{
		/// <summary>
		/// Takes the handle as given and leaves the native reference count unchanged. Callers
		/// decide whether a toggle reference is added.
		/// </summary>
		protected internal Buffer(GtkSource.Internal.BufferHandle handle) : base(handle)
		{
		}
		[Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
		public Buffer(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
		{
		}
		[Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
		protected Buffer(GObject.CreationData data) : base(data) 
		{
		}
		/// <summary>
		/// The native constructor returns a reference owned by the caller. CreateInstance swaps it
		/// for a toggle reference.
		/// </summary>
		public static Buffer NewWithProperties(GObject.ConstructArgument[] constructArguments)
		{
			var obj = GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments);
			return CreateInstance(obj);
		}
		/// <summary>Assigns to the underlying handle an existing unmanaged pointer, potentially releasing the existing handle depending on the <paramref name="ownsHandle"/> parameter's value.</summary>
		/// <param name="ptr">A handle to take ownership of.</param>
		/// <param name="ownsHandle">Whether to release an existing handle.</param>
		/// <returns>An instance of the this class.</returns>
		public static Buffer NewFromPointer(IntPtr ptr, bool ownsHandle) => GObject.Internal.InstanceWrapper.WrapHandle<Buffer>(ptr, ownsHandle);
		/// <summary>Constructs a new sourceview buffer.</summary>
		/// <param name="table">a <c>GtkTextTagTable</c>, or <c>NULL</c> to create a new one</param>
		/// <returns>a new <c>GtkSourceBuffer</c></returns>
		public static Buffer New(Gtk.TextTagTable? table)
		{
			// A null table is passed as a zero pointer, and the native side then creates a fresh
			// tag table.
			var result = GtkSource.Internal.Buffer.New((table == null) ? IntPtr.Zero : table.Handle.DangerousGetHandle());
			return CreateInstance(result);
		}
		/// <summary>Constructs a new source buffer.</summary>
		/// <param name="language">a <c>GtkSourceLanguage</c></param>
		/// <returns>a new <c>GtkSourceBuffer</c></returns>
		public static Buffer NewWithLanguage(GtkSource.Language language)
		{
			// The handle of language is read here, so a null language throws
			// NullReferenceException before the native call is made.
			var result = GtkSource.Internal.Buffer.NewWithLanguage(language.Handle.DangerousGetHandle());
			return CreateInstance(result);
		}
		/// <summary>
		/// The order matters. The toggle reference must exist before the creation reference is
		/// dropped. Otherwise the count could reach zero and free the object while it is still
		/// wrapped.
		/// </summary>
		private static Buffer CreateInstance(IntPtr ptr)
		{
			Buffer result = new Buffer(new GtkSource.Internal.BufferHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(result);
			// Drops the reference returned by the native constructor. From here on, the toggle
			// reference alone keeps the object alive.
			GObject.Internal.Object.Unref(ptr);
			return result;
		}
		/// <summary>
		/// The native object is created before the base constructor runs. AddToggleRef needs the
		/// finished managed object, so that step and the Unref are deferred to Setup.
		/// </summary>
		private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
		{
			var handle = new GtkSource.Internal.BufferHandle(GObject.Internal.Object.NewWithProperties(Buffer.GetGType(), arguments));
			return new GObject.CreationData
			{
				Handle = handle,
				Setup = obj =>
				{
					// Same order as in CreateInstance: add the toggle reference first, then
					// release the construction reference.
					GObject.Internal.InstanceCache.AddToggleRef(obj);
					GObject.Internal.Object.Unref(obj.Handle.DangerousGetHandle());
				}
			};
		}
		public static new GObject.Type GetGType() => GtkSource.Internal.Buffer.GetGType();
		/// <summary>
		/// Adds a toggle reference but, unlike CreateInstance, does not Unref the incoming pointer.
		/// </summary>
		static object? GObject.InstanceFactory.Create(IntPtr ptr, bool ownedRef)
		{
			var ret = new Buffer(new GtkSource.Internal.BufferHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(ret);
			return ret;
		}
		/// <summary>Changes the case of the characters in the specified range.
		/// The @start and @end iterators must be part of this buffer.</summary>
		/// <param name="caseType">The type of case conversion to perform.</param>
		/// <param name="start">Start of region to convert.</param>
		/// <param name="end">End of region to convert.</param>
		public void ChangeCase(GtkSource.ChangeCaseType caseType, Gtk.TextIter start, Gtk.TextIter end)
		{
			// Both iterators must belong to this buffer. Only their handles are passed on.
			GtkSource.Internal.Buffer.ChangeCase(Handle.DangerousGetHandle(), caseType, start.Handle, end.Handle);
		}
		/// <summary>Creates a source mark in category @category.
		/// Derived from <c>gtk_text_buffer_create_mark()</c>.</summary>
		/// <param name="name">The mark name.</param>
		/// <param name="category">The mark category.</param>
		/// <param name="where">Location to place mark.</param>
		/// <returns>New <c>GtkSourceMark</c>, owned by the buffer.</returns>
		public GtkSource.Mark CreateSourceMark(string? name, string category, Gtk.TextIter where)
		{
			// A null name becomes a null pointer. The native strings below are freed when the
			// using blocks exit, which is after the native call has returned.
			using (var nameNative = GLib.Internal.NullableUtf8StringOwnedHandle.Create(name))
			{
				using (var categoryNative = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(category))
				{
					var result = GtkSource.Internal.Buffer.CreateSourceMark(Handle.DangerousGetHandle(), nameNative, categoryNative, where.Handle);
					// False because the buffer owns the mark, so the wrapper does not take over
					// the returned reference.
					return GObject.Internal.InstanceWrapper.WrapHandle<Mark>(result, false);
				}
			}
		}
		/// <summary>Forces the highlight of the buffer to be updated between @start and @end.
		/// This function is slow and should be used with caution.</summary>
		/// <param name="start">The start iter</param>
		/// <param name="end">The end iter</param>
		public void EnsureHighlight(Gtk.TextIter start, Gtk.TextIter end)
		{
			GtkSource.Internal.Buffer.EnsureHighlight(Handle.DangerousGetHandle(), start.Handle, end.Handle);
		}
		/// <summary>Provided an iterator, will output the current context classes.</summary>
		/// <param name="iter">A location</param>
		/// <returns>the context classes</returns>
		public string[] GetContextClassesAtIter(Gtk.TextIter iter)
		{
			var result = GtkSource.Internal.Buffer.GetContextClassesAtIter(Handle.DangerousGetHandle(), iter.Handle);
			// A null result from the conversion throws instead of being returned. An empty array
			// passes through unchanged.
			return result.ConvertToStringArray() ?? throw new Exception("Unexpected null value");
		}
		/// <summary>Gets whether to highlight matching brackets.</summary>
		/// <returns>whether to highlight matching brackets.</returns>
		public bool GetHighlightMatchingBrackets()
		{
			var result = GtkSource.Internal.Buffer.GetHighlightMatchingBrackets(Handle.DangerousGetHandle());
			return result;
		}
		/// <summary>Determines whether syntax highlighting is activated in @buffer.</summary>
		/// <returns><c>TRUE</c> if syntax highlighting is enabled, <c>FALSE</c> otherwise.</returns>
		public bool GetHighlightSyntax()
		{
			var result = GtkSource.Internal.Buffer.GetHighlightSyntax(Handle.DangerousGetHandle());
			return result;
		}
		/// <summary>Determines whether the buffer has an implicit trailing newline.</summary>
		/// <returns><c>TRUE</c> if the buffer has a trailing newline, <c>FALSE</c> otherwise.</returns>
		public bool GetImplicitTrailingNewline()
		{
			var result = GtkSource.Internal.Buffer.GetImplicitTrailingNewline(Handle.DangerousGetHandle());
			return result;
		}
		/// <summary>Returns the <c>GtkSourceLanguage</c> associated with @buffer.</summary>
		/// <returns>the <c>GtkSourceLanguage</c> associated with @buffer or <c>NULL</c></returns>
		public GtkSource.Language GetLanguage()
		{
			var result = GtkSource.Internal.Buffer.GetLanguage(Handle.DangerousGetHandle());
			// A zero pointer, meaning no language is set, yields null.
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Language>(result, false);
		}
		/// <summary>Get whether the buffer is being loaded</summary>
		/// <returns><c>TRUE</c> if loading.</returns>
		public bool GetLoading()
		{
			var result = GtkSource.Internal.Buffer.GetLoading(Handle.DangerousGetHandle());
			return result;
		}
		/// <summary>Access the markup of the buffer.</summary>
		/// <param name="start">The start iter</param>
		/// <param name="end">The end iter</param>
		/// <returns>The buffer markup for the region bounded by @start and @end.</returns>
		[Version("5.18")]
		public string GetMarkup(Gtk.TextIter start, Gtk.TextIter end)
		{
			var result = GtkSource.Internal.Buffer.GetMarkup(Handle.DangerousGetHandle(), start.Handle, end.Handle);
			return result.ConvertToString();
		}
		/// <summary>Returns the <c>GtkSourceStyleScheme</c> associated with the buffer.
		/// used to highlight the buffer.</summary>
		/// <returns>the <c>GtkSourceStyleScheme</c> associated with the buffer.
		///  or <c>NULL</c></returns>
		public GtkSource.StyleScheme GetStyleScheme()
		{
			var result = GtkSource.Internal.Buffer.GetStyleScheme(Handle.DangerousGetHandle());
			// A zero pointer, meaning no scheme is set, yields null.
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<StyleScheme>(result, false);
		}
		/// <summary>Determine whether @iter is inside the given @context_class.</summary>
		/// <param name="iter">A location</param>
		/// <param name="contextClass">The context class to search for, e.g. “comment”, “string”, “keyword::type”, etc.</param>
		/// <returns><c>TRUE</c> if @iter has the given context class</returns>
		public bool IterHasContextClass(Gtk.TextIter iter, string contextClass)
		{
			using (var contextClassNative = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(contextClass))
			{
				// The context class is copied into a native UTF-8 string that lives only for this
				// call.
				var result = GtkSource.Internal.Buffer.IterHasContextClass(Handle.DangerousGetHandle(), iter.Handle, contextClassNative);
				return result;
			}
		}
		/// <summary>Joins a range of lines (@start, @end) together.</summary>
		/// <param name="start">The start iter</param>
		/// <param name="end">The end iter</param>
		public void JoinLines(Gtk.TextIter start, Gtk.TextIter end)
		{
			GtkSource.Internal.Buffer.JoinLines(Handle.DangerousGetHandle(), start.Handle, end.Handle);
		}
		/// <summary>Removes all <c>GtkSourceMark</c>s of the given category within the buffer
		/// bounded by @start and @end.</summary>
		/// <param name="start">The start iter</param>
		/// <param name="end">The end iter</param>
		/// <param name="category">A category string, or <c>NULL</c> to remove marks of any category.</param>
		public void RemoveSourceMarks(Gtk.TextIter start, Gtk.TextIter end, string? category)
		{
			// A null category becomes a null pointer, which removes marks of every category
			// between start and end.
			using (var categoryNative = GLib.Internal.NullableUtf8StringOwnedHandle.Create(category))
			{
				GtkSource.Internal.Buffer.RemoveSourceMarks(Handle.DangerousGetHandle(), start.Handle, end.Handle, categoryNative);
			}
		}
		/// <summary>Determines whether matching brackets are highlighted.</summary>
		/// <param name="highlight">whether to highlight matching brackets.</param>
		public void SetHighlightMatchingBrackets(bool highlight)
		{
			GtkSource.Internal.Buffer.SetHighlightMatchingBrackets(Handle.DangerousGetHandle(), highlight);
		}
		/// <summary>Determines whether syntax highlighting is activated in @buffer.</summary>
		/// <param name="highlight">whether to activate syntax highlighting</param>
		public void SetHighlightSyntax(bool highlight)
		{
			GtkSource.Internal.Buffer.SetHighlightSyntax(Handle.DangerousGetHandle(), highlight);
		}
		/// <summary>Sets whether the buffer has an implicit trailing newline.</summary>
		/// <param name="implicitTrailingNewline">whether to keep the trailing newline</param>
		public void SetImplicitTrailingNewline(bool implicitTrailingNewline)
		{
			GtkSource.Internal.Buffer.SetImplicitTrailingNewline(Handle.DangerousGetHandle(), implicitTrailingNewline);
		}
		/// <summary>Associate a <c>GtkSourceLanguage</c> with the @buffer</summary>
		/// <param name="language">a <c>GtkSourceLanguage</c></param>
		public void SetLanguage(GtkSource.Language? language)
		{
			// Passing null sends a zero pointer, which clears the language.
			GtkSource.Internal.Buffer.SetLanguage(Handle.DangerousGetHandle(), (language == null) ? IntPtr.Zero : language.Handle.DangerousGetHandle());
		}
		/// <summary>Sets style information used to highlight the buffer.</summary>
		/// <param name="scheme">A <c>GtkSourceStyleScheme</c>.</param>
		public void SetStyleScheme(GtkSource.StyleScheme? scheme)
		{
			// Passing null sends a zero pointer, which clears the scheme.
			GtkSource.Internal.Buffer.SetStyleScheme(Handle.DangerousGetHandle(), (scheme == null) ? IntPtr.Zero : scheme.Handle.DangerousGetHandle());
		}
		/// <summary>Sorts range (@start, @end).</summary>
		/// <param name="start">The start iter</param>
		/// <param name="end">The end iter</param>
		/// <param name="flags">Sorting flags.</param>
		/// <param name="column">Column number on which to perform sorting. Specify -1 to sort entire lines.</param>
		public void SortLines(Gtk.TextIter start, Gtk.TextIter end, GtkSource.SortFlags flags, int column)
		{
			// A column of -1 sorts by whole lines. Any other value selects the column used as the
			// sort key.
			GtkSource.Internal.Buffer.SortLines(Handle.DangerousGetHandle(), start.Handle, end.Handle, flags, column);
		}
		/// <summary>Whether to highlight matching brackets.</summary>
		/// <value>Whether to highlight matching brackets.</value>
		public bool HighlightMatchingBrackets
		{
			get
			{
				// Reads the same native state as GetHighlightMatchingBrackets, so the property and
				// the method always agree.
				return GtkSource.Internal.Buffer.GetHighlightMatchingBrackets(Handle.DangerousGetHandle());
			}
			set 
			{
				GtkSource.Internal.Buffer.SetHighlightMatchingBrackets(Handle.DangerousGetHandle(), value);
			}
		}
		/// <summary>
		/// The first string must match the native GObject property name exactly. The second is the
		/// managed property name.
		/// </summary>
		public static readonly GObject.Property<bool, GtkSource.Buffer> HighlightMatchingBracketsPropertyDefinition = new GObject.Property<bool, GtkSource.Buffer>("highlight-matching-brackets", "HighlightMatchingBrackets");
		/// <summary>Whether to highlight syntax.</summary>
		/// <value>Whether to highlight syntax.</value>
		public bool HighlightSyntax
		{
			get
			{
				return GtkSource.Internal.Buffer.GetHighlightSyntax(Handle.DangerousGetHandle());
			}
			set 
			{
				GtkSource.Internal.Buffer.SetHighlightSyntax(Handle.DangerousGetHandle(), value);
			}
		}
		public static readonly GObject.Property<bool, GtkSource.Buffer> HighlightSyntaxPropertyDefinition = new GObject.Property<bool, GtkSource.Buffer>("highlight-syntax", "HighlightSyntax");
		/// <summary>Whether the buffer has an implicit trailing newline.</summary>
		/// <value>Whether the buffer has an implicit trailing newline.</value>
		public bool ImplicitTrailingNewline
		{
			get
			{
				return GtkSource.Internal.Buffer.GetImplicitTrailingNewline(Handle.DangerousGetHandle());
			}
			set 
			{
				GtkSource.Internal.Buffer.SetImplicitTrailingNewline(Handle.DangerousGetHandle(), value);
			}
		}
		public static readonly GObject.Property<bool, GtkSource.Buffer> ImplicitTrailingNewlinePropertyDefinition = new GObject.Property<bool, GtkSource.Buffer>("implicit-trailing-newline", "ImplicitTrailingNewline");
		/// <summary>If not-%NULL, highlighting will be enabled and done according to this language.</summary>
		/// <value>If not-%NULL, highlighting will be enabled and done according to this language.</value>
		public GtkSource.Language Language
		{
			get
			{
				// Goes through the generic GObject property machinery rather than a direct native
				// getter, unlike the boolean properties above.
				return GtkSource.Buffer.LanguagePropertyDefinition.Get(this);
			}
			set 
			{
				GtkSource.Buffer.LanguagePropertyDefinition.Set(this, value);
			}
		}
		public static readonly GObject.Property<GtkSource.Language, GtkSource.Buffer> LanguagePropertyDefinition = new GObject.Property<GtkSource.Language, GtkSource.Buffer>("language", "Language");
		/// <summary>Whether the buffer is busy loading contents.</summary>
		/// <value>Whether the buffer is busy loading contents.</value>
		public bool Loading
		{
			// Read-only. There is no setter, and the loading state is changed only on the native
			// side.
			get
			{
				return GtkSource.Internal.Buffer.GetLoading(Handle.DangerousGetHandle());
			}
		}
		public static readonly GObject.Property<bool, GtkSource.Buffer> LoadingPropertyDefinition = new GObject.Property<bool, GtkSource.Buffer>("loading", "Loading");
		/// <summary>Style scheme.</summary>
		/// <value>Style scheme.</value>
		public GtkSource.StyleScheme StyleScheme
		{
			get
			{
				return GtkSource.Buffer.StyleSchemePropertyDefinition.Get(this);
			}
			set 
			{
				GtkSource.Buffer.StyleSchemePropertyDefinition.Set(this, value);
			}
		}
		public static readonly GObject.Property<GtkSource.StyleScheme, GtkSource.Buffer> StyleSchemePropertyDefinition = new GObject.Property<GtkSource.StyleScheme, GtkSource.Buffer>("style-scheme", "StyleScheme");
		/// <summary>Signal arguments of the <see cref="GtkSource.Buffer.OnBracketMatched"/> signal.</summary>
		public sealed class BracketMatchedSignalArgs : GObject.SignalArgs
		{
			/// <summary>
			/// Args[0] holds the emitting buffer, so signal parameters start at index 1.
			/// </summary>
			public Gtk.TextIter Iter { get => GObject.SignalArgs.Extract<Gtk.TextIter>(this.Args[1]); }
			public GtkSource.BracketMatchType State { get => GObject.SignalArgs.Extract<GtkSource.BracketMatchType>(this.Args[2]); }
		}

		/// <summary>Signal arguments of the <see cref="GtkSource.Buffer.OnHighlightUpdated"/> signal.</summary>
		public sealed class HighlightUpdatedSignalArgs : GObject.SignalArgs
		{
			/// <summary>
			/// Start and End come from Args[1] and Args[2], after the emitter in Args[0].
			/// </summary>
			public Gtk.TextIter Start { get => GObject.SignalArgs.Extract<Gtk.TextIter>(this.Args[1]); }
			public Gtk.TextIter End { get => GObject.SignalArgs.Extract<Gtk.TextIter>(this.Args[2]); }
		}

		/// <summary>Signal arguments of the <see cref="GtkSource.Buffer.OnSourceMarkUpdated"/> signal.</summary>
		public sealed class SourceMarkUpdatedSignalArgs : GObject.SignalArgs
		{
			/// <summary>
			/// Typed as Gtk.TextMark, the base type, rather than GtkSource.Mark.
			/// </summary>
			public Gtk.TextMark Mark { get => GObject.SignalArgs.Extract<Gtk.TextMark>(this.Args[1]); }
		}

		/// <summary>Occurs when bracket matching is enabled and a matching bracket is found.</summary>
		public event GObject.SignalHandler<GtkSource.Buffer, GtkSource.Buffer.BracketMatchedSignalArgs> OnBracketMatched
		{
			add => BracketMatchedSignal.Connect(this, value, false);
			remove => BracketMatchedSignal.Disconnect(this, value);
		}

		public static readonly GObject.Signal<GtkSource.Buffer, GtkSource.Buffer.BracketMatchedSignalArgs> BracketMatchedSignal = new GObject.Signal<GtkSource.Buffer, GtkSource.Buffer.BracketMatchedSignalArgs>("bracket-matched", "OnBracketMatched");


		/// <summary>Occurs when the cursor is moved.</summary>
		public event GObject.SignalHandler<GtkSource.Buffer> OnCursorMoved
		{
			add => CursorMovedSignal.Connect(this, value, false);
			remove => CursorMovedSignal.Disconnect(this, value);
		}

		public static readonly GObject.Signal<GtkSource.Buffer> CursorMovedSignal = new GObject.Signal<GtkSource.Buffer>("cursor-moved", "OnCursorMoved");


		/// <summary>Emitted when the highlighting has been updated (i.e. when it is finished for the requested region).</summary>
		public event GObject.SignalHandler<GtkSource.Buffer, GtkSource.Buffer.HighlightUpdatedSignalArgs> OnHighlightUpdated
		{
			add => HighlightUpdatedSignal.Connect(this, value, false);
			remove => HighlightUpdatedSignal.Disconnect(this, value);
		}

		public static readonly GObject.Signal<GtkSource.Buffer, GtkSource.Buffer.HighlightUpdatedSignalArgs> HighlightUpdatedSignal = new GObject.Signal<GtkSource.Buffer, GtkSource.Buffer.HighlightUpdatedSignalArgs>("highlight-updated", "OnHighlightUpdated");


		/// <summary>Emitted when a <c>GtkSourceMark</c> is added or removed from the buffer.</summary>
		public event GObject.SignalHandler<GtkSource.Buffer, GtkSource.Buffer.SourceMarkUpdatedSignalArgs> OnSourceMarkUpdated
		{
			add => SourceMarkUpdatedSignal.Connect(this, value, false);
			remove => SourceMarkUpdatedSignal.Disconnect(this, value);
		}

		public static readonly GObject.Signal<GtkSource.Buffer, GtkSource.Buffer.SourceMarkUpdatedSignalArgs> SourceMarkUpdatedSignal = new GObject.Signal<GtkSource.Buffer, GtkSource.Buffer.SourceMarkUpdatedSignalArgs>("source-mark-updated", "OnSourceMarkUpdated");

	}
}
