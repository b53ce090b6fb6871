using Ixtalor.ReleaseHub.Models.Api.Public.v1.BuildPackages;
using Ixtalor.ReleaseHub.Models.Api.Public.v1.Releases;

namespace Ixtalor.Ctl.Services;

/// <summary>
/// Source of releases; the two GetUpdatePackages overloads differ only in the compatible version
/// filter, and alpha releases are left out unless asked for.
/// </summary>
public interface IReleaseProvider
{
    /// <summary>
    /// Возвращает список Releases доступных для обновлений
    /// </summary>
    Task<IEnumerable<ReleaseListViewModel>> GetUpdatePackages(string product, bool alpha = false);

    /// <summary>
    /// Возвращает список Releases доступных для обновлений
    /// </summary>
    Task<IEnumerable<ReleaseListViewModel>> GetUpdatePackages(string product, string compatibleVersion, bool alpha = false);

    /// <summary>
    /// Unlike the update lists, this takes no product, and alpha must always be passed.
    /// </summary>
    Task<IEnumerable<ReleaseListViewModel>> GetInstallPackages(bool alpha);

    /// <summary>
    /// Возвращает информацию о выбранном package
    /// </summary>
    Task<ReleaseViewModel> GetPackage(string product, string version, CancellationToken cancellationToken);

    /// <summary>
    /// Возвращает информацию о ReleaseManifest релиза
    /// </summary>
    Task<ReleaseManifestViewModel> GetReleaseManifest(string product, string version);

    /// <summary>
    /// Returns a stream over one named package file of a release; the caller owns and disposes it.
    /// </summary>
    Task<Stream> DownloadPackageFile(string product, string version, string packageFileName, CancellationToken cancellationToken);
}
