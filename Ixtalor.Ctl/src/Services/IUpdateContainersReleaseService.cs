using Ixtalor.Ctl.Models;
using Ixtalor.ReleaseHub.Models.Api.Public.v1.BuildPackages;

namespace Ixtalor.Ctl.Services;

/// <summary>
/// Moves release images into a target registry, either from disk or straight from ReleaseHub, so
/// images need not be saved locally first.
/// </summary>
public interface IUpdateContainersReleaseService
{
    /// <summary>
    /// Возвращает манифест релиза, который лежит на локальном диске или получает его из ReleaseHub
    /// </summary>
    Task<ReleaseManifestViewModel> GetReleaseManifest(CancellationToken cancellationToken);

    /// <summary>
    /// Pushes the listed microservice images from a directory into the target registry; useParallel
    /// pushes several images at once.
    /// </summary>
    Task PushReleaseFromDirectory(IEnumerable<Microservice> microservices, DockerRegistryClient destinationRegistry, bool useParallel,
        CancellationToken cancellationToken);

    /// <summary>
    /// Выкладывает образы пересылая исходники напрямую из регистри ReleaseHub в целевой регистри
    /// </summary>
    /// <param name="useParallel">Выкладывать контейнеры параллельно</param>
    Task PushReleaseFromReleaseHub(IEnumerable<Microservice> microservices, DockerRegistryClient destinationRegistry, bool useParallel,
        CancellationToken cancellationToken);

    /// <summary>
    /// Выкладывает образы из директории
    /// </summary>
    Task UploadImagesFromDirectory(IEnumerable<Microservice> microservices, string imagesDir, DockerRegistryClient destinationRegistry, bool useParallel,
        CancellationToken cancellationToken);
}
