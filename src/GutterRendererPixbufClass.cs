/*
 * Holds an owned handle and defines equality and hashing by that handle alone, so two wrappers
 * over equal handles compare equal; the parameterless constructor creates a fresh handle through
 * Create.
 */
namespace GtkSource;

public sealed class GutterRendererPixbufClass
{
	public Internal.GutterRendererPixbufClassOwnedHandle Handle { get; }
	public GutterRendererPixbufClass (Internal.GutterRendererPixbufClassOwnedHandle handle)
	{
		Handle = handle;
	}

	public GutterRendererPixbufClass () : this (Internal.GutterRendererPixbufClassOwnedHandle.Create ())
	{
	}

	public bool Equals (GutterRendererPixbufClass other)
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

		return obj is GutterRendererPixbufClass o && Equals (o);
    }

    public override int GetHashCode () => Handle.GetHashCode ();
}
