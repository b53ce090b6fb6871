using Ixtalor.Ctl.ConfigurationFile;

namespace Ixtalor.Ctl.Services;

public interface IConfigurationFileService
{
    /// <summary>
    /// Returns a raw configuration of current context
    /// </summary>
    Task<string> GetRawConfiguration();

    /// <summary>
    /// Loads the parsed configuration; Save writes back the whole object.
    /// </summary>
    Task<AppConfiguration> Get();

    /// <summary>
    /// Сохранение настроек
    /// </summary>
    Task Save(AppConfiguration config);
}
