/*
 * Owned-handle wrapper for the saver, built like FileClass. The parameterless constructor creates
 * a handle through Create, and Equals and GetHashCode both defer to the handle so equal wrappers
 * hash alike.
 */
namespace GtkSource;

public sealed class FileSaverClass
{
	public Internal.FileSaverClassOwnedHandle Handle { get; }

	public FileSaverClass(Internal.FileSaverClassOwnedHandle handle)
	{
		Handle = handle;
	}

	public FileSaverClass() : this(Internal.FileSaverClassOwnedHandle.Create())
	{
	}

	public bool Equals(FileSaverClass? other)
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

		return obj is FileSaverClass other && Equals(other);
	}

	public override int GetHashCode() => Handle.GetHashCode();
}
