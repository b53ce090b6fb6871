/*
 * Release version failure exception with the standard empty, message and inner-exception
 * constructors.
 */
namespace Ixtalor.Ctl.Exceptions;

public class ReleaseVersionException : Exception
{
    public ReleaseVersionException()
    {
    }

    public ReleaseVersionException(string message) : base(message)
    {
    }

    public ReleaseVersionException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
