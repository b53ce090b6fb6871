/*
 * Registry failure exception with the standard empty, message and inner-exception constructors.
 */
namespace Ixtalor.Ctl.Exceptions;

public class RegistryException : Exception
{
    public RegistryException()
    {
    }

    public RegistryException(string message) : base(message)
    {
    }

    public RegistryException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
