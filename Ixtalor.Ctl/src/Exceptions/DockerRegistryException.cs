/*
 * Exception type with no added state; constructors forward an optional message and inner exception
 * to Exception.
 */
using System;

namespace Ixtalor.Ctl.Exceptions;

public class DockerRegistryException : Exception
{
    public DockerRegistryException()
    {
    }

    public DockerRegistryException(string? message) : base(message)
    {
    }

    public DockerRegistryException(string? message, Exception? innerException) : base(message, innerException)
    {
    }
}
