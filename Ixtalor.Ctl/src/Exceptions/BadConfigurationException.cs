/*
 * Exception type with no added state; constructors pass message, inner exception or serialized
 * data to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Ixtalor.Ctl.Exceptions;

public class BadConfigurationException : Exception
{
    public BadConfigurationException()
    {
    }

    /// <summary>
    /// Used by the runtime's legacy binary serialization to rebuild the exception from
    /// SerializationInfo.
    /// </summary>
    protected BadConfigurationException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    public BadConfigurationException(string? message) : base(message)
    {
    }

    public BadConfigurationException(string? message, Exception? innerException) : base(message, innerException)
    {
    }
}
