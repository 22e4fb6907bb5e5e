/*
 * Holds an owned handle and defines equality and hashing by that handle alone, so two wrappers
 * over equal handles compare equal; the parameterless constructor creates a fresh handle through
 * Create.
 */
namespace GtkSource;

public sealed class GutterRendererTextClass
{
	public Internal.GutterRendererTextClassOwnedHandle Handle { get; }
	public GutterRendererTextClass (Internal.GutterRendererTextClassOwnedHandle handle)
	{
		Handle = handle;
	}

	public GutterRendererTextClass () : this (Internal.GutterRendererTextClassOwnedHandle.Create ())
	{
	}

	public bool Equals (GutterRendererTextClass other)
	{
		if (other is null)
			return false;

		if (ReferenceEquals (this, other))
			return true;

		return Handle.Equals (other.Handle);
	}

	/// <summary>
	/// Null or any other type fails the pattern test and returns false.
	/// </summary>
	public override bool Equals (object obj)
	{
		if (ReferenceEquals (this, obj))
			return true;

		return obj is GutterRendererTextClass o && Equals (o);
    }

    public override int GetHashCode () => Handle.GetHashCode ();
}
