/*
 * Registry update failure exception with the standard empty, message and inner-exception
 * constructors.
 */
namespace Ixtalor.Ctl.Exceptions;

public class RegistryUpdateException : Exception
{
    public RegistryUpdateException()
    {
    }

    public RegistryUpdateException(string message) : base(message)
    {
    }

    public RegistryUpdateException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
