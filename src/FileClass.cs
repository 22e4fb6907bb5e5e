/*
 * Holds an owned handle and bases equality and hashing on it, so two wrappers around equal handles
 * compare equal and hash alike. The parameterless constructor creates a new handle through Create.
 */
namespace GtkSource;

public sealed class FileClass
{
	public Internal.FileClassOwnedHandle Handle { get; }

	public FileClass(Internal.FileClassOwnedHandle handle)
	{
		Handle = handle;
	}

	public FileClass() : this(Internal.FileClassOwnedHandle.Create())
	{
	}

	public bool Equals(FileClass? other)
	{
		if (other is null)
			return false;

		if (ReferenceEquals(this, other))
			return true;

		return Handle.Equals(other.Handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj))
			return true;

		return obj is FileClass other && Equals(other);
	}

	public override int GetHashCode() => Handle.GetHashCode();
}
