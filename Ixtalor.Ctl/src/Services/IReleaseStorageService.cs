using Ixtalor.Ctl.ConfigurationFile.ConfigurationMembers;

namespace Ixtalor.Ctl.Services;

/// <summary>
/// Resolves where release bundles are stored locally and where packages are downloaded.
/// </summary>
public interface IReleaseStorageService
{
    /// <summary>
    /// Получить расположение бандла последнего релиза как дирректорию 
    /// </summary>
    DirectoryInfo GetReleaseDirectory(Context context, string product, string version);

    /// <summary>
    /// Получить расположение директории в которую выгружется установочный пакет
    /// </summary>
    DirectoryInfo GetDownloadDirectory();
}
