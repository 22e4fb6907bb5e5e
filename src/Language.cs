#nullable enable
using static GObject.Internal.InstanceCache;
using System;

namespace GtkSource
{
	/// <summary>
	/// <para>Stores information about a language.</para>
	/// </summary>
	[GObject.HandleAttribute<Internal.LanguageHandle>]
	public class Language : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory
	{
		protected internal Language(Internal.LanguageHandle handle) : base(handle)
		{
		}

		[Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
		public Language(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
		{
		}

		[Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
		protected Language(GObject.CreationData data) : base(data)
		{
		}

		/// <summary>
		/// Create a new <c>Language</c> with the specified properties.
		/// </summary>
		public new static Language NewWithProperties(GObject.ConstructArgument[] constructArguments)
		{
			return CreateInstance(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments));
		}
	
		/// <summary>
		/// Wraps an existing native handle in an instance of this type.
		/// </summary>
		public static new Language NewFromPointer(IntPtr ptr, bool ownsHandle)
		{
			return GObject.Internal.InstanceWrapper.WrapHandle<Language>(ptr, ownsHandle);
		}

		/// <summary>
		/// Language has no floating reference, so unlike widget wrappers there is no RefSink. The
		/// toggle reference is added first, then the reference from NewWithProperties is dropped.
		/// </summary>
		private static Language CreateInstance(IntPtr ptr)
		{
			var wrapped = new Language(new Internal.LanguageHandle(ptr));
			AddToggleRef(wrapped);
			GObject.Internal.Object.Unref(ptr);

			return wrapped;
		}

		/// <summary>
		/// Setup repeats the CreateInstance order for the obsolete constructor path: toggle
		/// reference first, unref second.
		/// </summary>
		private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
		{
			var handle = new Internal.LanguageHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));
			return new GObject.CreationData
			{
				Handle = handle,
				Setup = obj =>{
					AddToggleRef(obj);
					GObject.Internal.Object.Unref(obj.Handle.DangerousGetHandle());
				}
			};
		}
		/// <summary>
		/// Gets the GType for this type.
		/// </summary>
		public static new GObject.Type GetGType() => Internal.Language.GetGType();

		/// <summary>
		/// Expects a pointer that already holds a reference, so nothing is unreffed. The ownership
		/// flag is not used.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
		{
			var wrapped = new Language(new Internal.LanguageHandle(ptr));
			AddToggleRef(wrapped);

			return wrapped;
		}
		/// <summary>
		/// <para>Gets a list of globs associated with the language.</para>
		/// </summary>
		/// <returns>
		/// an array containing the globs associated with `language`.
		/// </returns>
		public unsafe string[] GetGlobs()
		{
			// Copies the native string array into a new managed array on every call.
			return Internal.Language.GetGlobs(Handle.DangerousGetHandle()).ConvertToStringArray();
		}

		/// <summary>
		/// <para>Returns whether the language should be hidden from the user.</para>
		/// </summary>
		/// <returns>
		/// The value of the property <c>SourceLanguage:hidden</c>.
		/// </returns>
		public unsafe bool GetHidden()
		{
			return Internal.Language.GetHidden(Handle.DangerousGetHandle());
		}

		/// <summary>
		/// <para>Returns the identifier of <c>language</c>.</para>
		/// </summary>
		/// <returns>
		/// The identifier of <c>language</c>.
		/// </returns>
		public unsafe string GetId()
		{
			return Internal.Language.GetId(Handle.DangerousGetHandle()).ConvertToString();
		}

		/// <summary>
		/// <para>Returns the value of the metadata property with name <c>name</c> on the
		/// language <c>language</c>.</para>
		/// </summary>
		/// <returns>
		/// The value corresponding to the metadata property with name <c>name</c>,
		/// or <c>NULL</c>.
		/// </returns>
		public unsafe string GetMetadata(string name)
		{
			// The name is copied to native UTF-8 for the call and freed when the method returns.
			using var name_Native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);

			return Internal.Language.GetMetadata(Handle.DangerousGetHandle(), name_Native).ConvertToString();
		}

		/// <summary>
		/// <para>Gets a list of mime types for <c>language</c>.</para>
		/// </summary>
		/// <returns>
		/// an array containing the mime types corresponding to `language`.
		/// </returns>
		public unsafe string[] GetMimeTypes()
		{
			return Internal.Language.GetMimeTypes(Handle.DangerousGetHandle()).ConvertToStringArray();
		}

		/// <summary>
		/// <para>Returns the name of <c>language</c>.</para>
		/// </summary>
		/// <returns>
		/// The name of <c>language</c>.
		/// </returns>
		public unsafe string GetName()
		{
			return Internal.Language.GetName(Handle.DangerousGetHandle()).ConvertToString();
		}

		/// <summary>
		/// <para>Returns the section of <c>language</c>.</para>
		/// </summary>
		/// <returns>
		/// The section of <c>language</c>.
		/// </returns>
		public unsafe string GetSection()
		{
			return Internal.Language.GetSection(Handle.DangerousGetHandle()).ConvertToString();
		}

		/// <summary>
		/// <para>Finds the style fallback for a given style id.</para>
		/// </summary>
		/// <returns>
		/// The fallback style id, or <c>NULL</c>.
		/// </returns>
		public unsafe string GetStyleFallback(string styleId)
		{
			// The style id copy is released on return. Only the returned string outlives the call.
			using var styleId_Native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(styleId);

			return Internal.Language.GetStyleFallback(Handle.DangerousGetHandle(), styleId_Native).ConvertToString();
		}

		/// <summary>
		/// <para>Returns all style ids defined in language specification file.</para>
		/// </summary>
		/// <returns>
		/// an array containing all
		/// style ids defined in a language specification file.
		/// </returns>
		public unsafe string[] GetStyleIds()
		{
			// Each call builds a new managed array, so cache the result when looping.
			return Internal.Language.GetStyleIds(Handle.DangerousGetHandle()).ConvertToStringArray();
		}

		/// <summary>
		/// <para>Returns the name for a given style id.</para>
		/// </summary>
		/// <returns>
		/// The name of the style with the given id, or <c>NULL</c>.
		/// </returns>
		public unsafe string GetStyleName(string styleId)
		{
			using var styleId_Native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(styleId);

			return Internal.Language.GetStyleName(Handle.DangerousGetHandle(), styleId_Native).ConvertToString();
		}

		/// <summary>
		/// Read-only. It calls the native getter directly instead of HiddenPropertyDefinition,
		/// unlike Id, Name and Section.
		/// </summary>
		public bool Hidden
		{
			get{
				return Internal.Language.GetHidden(Handle.DangerousGetHandle());
			}
		}

		/// <summary>
		/// Read through the GObject property named "id", not through GetId.
		/// </summary>
		public string Id
		{
			get{
				return IdPropertyDefinition.Get(this);
			}
		}

		public string Name
		{
			get{
				return NamePropertyDefinition.Get(this);
			}
		}

		public string Section
		{
			get{
				return SectionPropertyDefinition.Get(this);
			}
		}

		/// <summary>
		/// The first string is the native GObject property name and must match it exactly, or
		/// lookup fails at run time. The second is the managed name.
		/// </summary>
		public static readonly GObject.Property<bool, GtkSource.Language> HiddenPropertyDefinition = new GObject.Property<bool, GtkSource.Language>("hidden", "Hidden");

		public static readonly GObject.Property<string, GtkSource.Language> IdPropertyDefinition = new GObject.Property<string, GtkSource.Language>("id", "Id");

		public static readonly GObject.Property<string, GtkSource.Language> NamePropertyDefinition = new GObject.Property<string, GtkSource.Language>("name", "Name");

		public static readonly GObject.Property<string, GtkSource.Language> SectionPropertyDefinition = new GObject.Property<string, GtkSource.Language>("section", "Section");
	}
}
