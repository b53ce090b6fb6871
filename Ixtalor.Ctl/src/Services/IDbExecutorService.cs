using Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Microservices;

namespace Ixtalor.Ctl.Services;

/// <summary>
/// Runs commands against one database engine; the connection string is passed per call, while
/// DeleteDatabase takes only a name.
/// </summary>
public interface IDbExecutorService
{
    /// <summary>
    /// Выполнить команду
    /// </summary>
    Task ExecuteCommand(string command, string connectionString, CancellationToken cancellationToken);

    /// <summary>
    /// Возвращает строку подключения. В различных источниках конфигурации
    /// строки подключений для БД ApplicationManager может называться по разному.
    /// Данный метод перебирает дефолтные варианты и возвращет первую найденную строку подключения
    /// </summary>
    Task<string> GetConnectionString(IEnumerable<MicroserviceAtServiceTemplateViewModel> serviceTemplates);

    /// <summary>
    /// Удалить БД
    /// </summary>
    Task DeleteDatabase(string dbName, CancellationToken cancellationToken);
}
