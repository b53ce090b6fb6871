/*
 * Exception for image import failures, offering the standard empty, message and inner-exception
 * constructors.
 */
namespace Ixtalor.Ctl.Exceptions;

public class ImportImagesException : Exception
{
    public ImportImagesException()
    {
    }

    public ImportImagesException(string message) : base(message)
    {
    }

    public ImportImagesException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
