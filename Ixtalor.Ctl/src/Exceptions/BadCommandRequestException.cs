/*
 * Exception type with no added state; each constructor just passes its message and inner exception
 * to Exception.
 */
using System;

namespace Ixtalor.Ctl.Exceptions;

public class BadCommandRequestException : Exception
{
    public BadCommandRequestException()
    {
    }

    public BadCommandRequestException(string? message) : base(message)
    {
    }

    public BadCommandRequestException(string? message, Exception? innerException) : base(message, innerException)
    {
    }
}
