/*
 * Instance-related failure exception with the standard empty, message and inner-exception
 * constructors.
 */
namespace Ixtalor.Ctl.Exceptions;

public class InstanceException : Exception
{
    public InstanceException()
    {
    }

    public InstanceException(string message) : base(message)
    {
    }

    public InstanceException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
