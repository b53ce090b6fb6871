/*
 * Thrown when an operation cannot run on the host operating system.
 */
namespace Ixtalor.Ctl.Exceptions;

public class NotSupportedOSException : Exception
{
    public NotSupportedOSException()
        : base("This operation is not supported on the host operation system.")
    {
    }
}
