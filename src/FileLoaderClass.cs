/*
 * Same pattern as FileClass, for the loader. It holds an owned handle, created fresh by the
 * parameterless constructor. Equality and hash code are both taken from that handle, so they stay
 * consistent with each other.
 */
namespace GtkSource;

public sealed class FileLoaderClass
{
	public Internal.FileLoaderClassOwnedHandle Handle { get; }

	public FileLoaderClass(Internal.FileLoaderClassOwnedHandle handle)
	{
		Handle = handle;
	}

	public FileLoaderClass() : this(Internal.FileLoaderClassOwnedHandle.Create())
	{
	}

	public bool Equals(FileLoaderClass? other)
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

		return obj is FileLoaderClass other && Equals(other);
	}

	public override int GetHashCode() => Handle.GetHashCode();
}
