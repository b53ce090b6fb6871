/*
 * Exception type that must be built with a message, which may still be null.
 */
using System;

namespace Ixtalor.Ctl.Exceptions;

public class BadContentException : Exception
{
    public BadContentException(string? message) : base(message)
    {
    }

    public BadContentException(string? message, Exception? innerException) : base(message, innerException)
    {
    }
}
