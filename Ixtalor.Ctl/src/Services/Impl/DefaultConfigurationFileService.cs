using Ixtalor.Ctl.Configuration;
using Ixtalor.Ctl.ConfigurationFile;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NamingConventions;

namespace Ixtalor.Ctl.Services.Impl;

/// <summary>
/// Default implementation of the <see cref="IConfigurationFileService"/>: the YAML settings file at
/// the path in the SELTALIA_CONFIG environment variable, else ~/.seltalia/config.yaml.
/// </summary>
public class DefaultConfigurationFileService : IConfigurationFileService
{
    private static string FilePath =>
        Environment.GetEnvironmentVariable(AppConstants.EnvVariables.CustomConfigFile) is { Length: > 0 } path
            ? path
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".seltalia", "config.yaml");

    public Task<string> GetRawConfiguration() => File.ReadAllTextAsync(FilePath);

    /// <summary>
    /// Null when there is no settings file.
    /// </summary>
    public async Task<AppConfiguration> Get()
    {
        if (!File.Exists(FilePath))
        {
            return null!;
        }

        var deserializer = new DeserializerBuilder()
            .WithNamingConvention(CamelCaseNamingConvention.Instance)
            .Build();
        return deserializer.Deserialize<AppConfiguration>(await File.ReadAllTextAsync(FilePath));
    }

    /// <summary>
    /// Writes the whole configuration; values equal to their default are left out.
    /// </summary>
    public async Task Save(AppConfiguration config)
    {
        var serializer = new SerializerBuilder()
            .WithNamingConvention(CamelCaseNamingConvention.Instance)
            .ConfigureDefaultValuesHandling(DefaultValuesHandling.OmitDefaults)
            .Build();
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath))!);
        await File.WriteAllTextAsync(FilePath, serializer.Serialize(config));
    }
}
