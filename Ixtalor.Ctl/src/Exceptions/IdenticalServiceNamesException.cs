/*
 * Thrown when more than one service has the given name; message is Russian.
 */
namespace Ixtalor.Ctl.Exceptions;

public class IdenticalServiceNamesException : Exception
{
    public IdenticalServiceNamesException(string serviceName)
        : base($"Сервисов с именем {serviceName} больше одного")
    {
    }
}
