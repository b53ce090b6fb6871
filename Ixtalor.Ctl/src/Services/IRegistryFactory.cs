using Ixtalor.Ctl.HttpServices;

namespace Ixtalor.Ctl.Services;

/// <summary>
/// Entry point for building the registry API client that commands use.
/// </summary>
public interface IRegistryFactory
{
    /// <summary>
    ///  Создает объект для работы с API реестра микросервисов
    /// </summary>
    Task<IRegistryApiHttpService> CreateRegistryApi();
}
