/*
 * Release update failure exception with the standard empty, message and inner-exception
 * constructors.
 */
namespace Ixtalor.Ctl.Exceptions;

public class ReleaseUpdateException : Exception
{
    public ReleaseUpdateException()
    {
    }

    public ReleaseUpdateException(string message) : base(message)
    {
    }

    public ReleaseUpdateException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
