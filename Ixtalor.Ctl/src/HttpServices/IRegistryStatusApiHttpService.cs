using Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.RegistryStatuses;

namespace Ixtalor.Ctl.HttpServices;

/// <summary>
/// Contract for asking the service registry host how healthy its components are; the url defaults
/// to null when omitted.
/// </summary>
public interface IRegistryStatusApiHttpService
{
    /// <summary>
    /// Получение статус о работоспособности компонентов реестра микросервисов
    /// </summary>
    /// <param name="url">Полный путь до хоста реестра</param>
    Task<RegStatusViewModel> GetStatus(string url = null);
}
