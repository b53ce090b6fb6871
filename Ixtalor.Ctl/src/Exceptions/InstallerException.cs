/*
 * Installer failure exception with the standard empty, message and inner-exception constructors.
 */
namespace Ixtalor.Ctl.Exceptions;

public class InstallerException : Exception
{
    public InstallerException()
    {
    }

    public InstallerException(string message) : base(message)
    {
    }

    public InstallerException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
