using Ixtalor.Ctl.Commands.Release.Version;
using Ixtalor.ReleaseHub.Models.Api.Public.v1.BuildPackages;
using Ixtalor.ReleaseHub.Models.Api.Public.v1.Releases;

namespace Ixtalor.Ctl.Services;

/// <summary>
/// Front for release operations; each call takes sourceDir, so the source can change per call and
/// is never fixed once.
/// </summary>
public interface ISourceReleaseService
{
    /// <summary>
    /// Получить релизы
    /// </summary>
    Task<IEnumerable<ReleaseListViewModel>> GetReleases(VersionListCommand.CommandOptions options);

    /// <summary>
    /// Fetches one release by product and version from the source given by sourceDir.
    /// </summary>
    Task<ReleaseViewModel> GetRelease(string product, string version, string sourceDir,
        CancellationToken cancellationToken);

    /// <summary>
    /// Загружает установочный пакет релиза
    /// </summary>
    Task<FileInfo> DownloadReleasePackageFile(string product, string version, string sourceDir, string packageFileName, string destinationDirectory,
        CancellationToken cancellationToken);

    /// <summary>
    /// Получить манифест установочного релиза
    /// </summary>
    Task<ReleaseManifestViewModel> GetReleaseManifest(string product, string version, string sourceDir);

    /// <summary>
    /// Инициализирует загрузку контейнеров из исходника в указанную дерикторию
    /// </summary>
    /// <param name="useParallel">Загружать контейнер параллельно</param>
    Task DownloadDockerContainers(ReleaseManifestViewModel manifest, string destinationDirectory, bool fullRelease, 
        bool useParallel, CancellationToken cancellationToken);
}
