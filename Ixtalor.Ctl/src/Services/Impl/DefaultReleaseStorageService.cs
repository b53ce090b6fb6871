using Ixtalor.Ctl.Configuration;
using Ixtalor.Ctl.ConfigurationFile.ConfigurationMembers;

namespace Ixtalor.Ctl.Services.Impl;

/// <summary>
/// Default implementation of the <see cref="IReleaseStorageService"/>: the folders under the
/// temporary folder of <see cref="AppConstants"/>.
/// </summary>
public class DefaultReleaseStorageService : IReleaseStorageService
{
    public DirectoryInfo GetReleaseDirectory(Context context, string product, string version)
        => new(Path.Combine(AppConstants.DefaultTmpDirectoryName, AppConstants.DefaultUpdatesDirectoryName, product, version));

    public DirectoryInfo GetDownloadDirectory()
        => new(Path.Combine(AppConstants.DefaultTmpDirectoryName, AppConstants.DefaultDownloadsDirectoryName));
}
