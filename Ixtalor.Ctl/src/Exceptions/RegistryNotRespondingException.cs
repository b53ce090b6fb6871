/*
 * Signals that the registry gave no response; the parameterless form uses a fixed Russian message
 * saying so.
 */
namespace Ixtalor.Ctl.Exceptions;

public class RegistryNotRespondingException : Exception
{
    public RegistryNotRespondingException()
        : base("Реестр микросервисов не отвечает.")
    {
    }

    public RegistryNotRespondingException(string message)
        : base(message)
    {
    }

    public RegistryNotRespondingException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
