using Ixtalor.ReleaseHub.Models.Api.Public.v1.BuildPackages;
using Ixtalor.ReleaseHub.Models.Api.Public.v1.Releases;

namespace Ixtalor.Ctl.HttpServices;

/// <summary>
/// Сервис доступа к Cloud REST API.
/// </summary>
public interface ICloudApiHttpService {
  /// <summary>
  /// Получить список последних релизов микросервиса.
  /// </summary>
  /// <param name="product">Имя проекта.</param>
  /// <param name="filter">Фильтр выборки.</param>
  /// <returns>Релизы.</returns>
  Task<IEnumerable<ReleaseListViewModel>> GetReleases(string product, ReleaseFilterViewModel filter);

  /// <summary>
  /// Получить информацию о релизе.
  /// </summary>
  /// <param name="product">Имя проекта.</param>
  /// <param name="version">Версия.</param>
  /// <returns>Релиз.</returns>
  Task<ReleaseViewModel?> GetRelease(string product, string version);

  /// <summary>
  /// Получить манифест релиза.
  /// </summary>
  /// <param name="product">Имя проекта.</param>
  /// <param name="version">Версия.</param>
  /// <returns>Манифест релиза.</returns>
  Task<ReleaseManifestViewModel?> GetReleaseManifest(string product, string version);

  /// <summary>
  /// Загрузить файл пакета.
  /// </summary>
  /// <param name="product">Имя проекта.</param>
  /// <param name="version">Версия.</param>
  /// <param name="packageFileName">Имя файла.</param>
  /// <param name="cancellationToken">Токен отмены операции.</param>
  /// <returns>Файл.</returns>
  Task<Stream?> DownloadPackageFile(string product, string version, string packageFileName, CancellationToken cancellationToken);
}
