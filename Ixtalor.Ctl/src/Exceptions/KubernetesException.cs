/*
 * Exception for failures in Kubernetes operations, with the standard empty, message and
 * inner-exception constructors.
 */
namespace Ixtalor.Ctl.Exceptions;

public class KubernetesException : Exception
{
    public KubernetesException()
    {
    }

    public KubernetesException(string message) : base(message)
    {
    }

    public KubernetesException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
