/*
 * Exception type with no added state; constructors forward message, inner exception or serialized
 * data to the base.
 */
using System;
using System.Runtime.Serialization;

namespace Ixtalor.Ctl.Exceptions;

public class ConfigNotFoundException : Exception
{
    public ConfigNotFoundException()
    {
    }

    /// <summary>
    /// Rebuilds the exception from serialized data during legacy binary deserialization.
    /// </summary>
    protected ConfigNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    public ConfigNotFoundException(string? message) : base(message)
    {
    }

    public ConfigNotFoundException(string? message, Exception? innerException) : base(message, innerException)
    {
    }
}
