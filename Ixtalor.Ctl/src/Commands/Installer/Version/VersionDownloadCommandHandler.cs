/*
 * Downloads one installer release from the release hub and unpacks its installer files into the
 * destination folder. Handle builds an authenticated client and then calls GetRelease to learn the
 * package file name. It streams that package into a downloads folder under the temporary
 * directory, extracts only the entries under the installer prefix into Dest, and deletes the
 * archive. A failed response, a missing release, or a package name that would resolve outside the
 * download folder ends the run with an InstallerException before the archive is written.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

using Ixtalor.Ctl.Configuration;
using Ixtalor.Ctl.Exceptions;
using Ixtalor.Ctl.Services;
using Ixtalor.ReleaseHub.Models.Api.Public.v1.Releases;

namespace Ixtalor.Ctl.Commands.Installer.Version
{
    /// <summary>Release download command handler.</summary>
    public class VersionDownloadCommandHandler : ICommandHandler<VersionDownloadCommand.CommandOptions>
    {
        private readonly IHttpClientFactory _httpClientFactory;
        private readonly JsonSerializerOptions _jsonOptions = new JsonSerializerOptions
        {
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            Converters =
            {
                new JsonStringEnumConverter()
            }
        };

        /// <summary>
        /// Creates the instance of the <see cref="VersionDownloadCommandHandler" />.
        /// </summary>
        public VersionDownloadCommandHandler(
            IHttpClientFactory httpClientFactory
        )
        {
            _httpClientFactory = httpClientFactory;
        }

        /// <summary>
        /// Handler of the download command.
        /// </summary>
        public async Task Handle(VersionDownloadCommand.CommandOptions options, CancellationToken cancellationToken)
        {
            // Passing false gives the factory's default, unnamed client.
            var client = CreateHttpClient(false);
            client.BaseAddress = new Uri(options.ReleaseHub!);
            client.DefaultRequestHeaders.Add("Authorization", $"Bearer {options.Token}");

            // The metadata must be fetched first, because both the download url and the local
            // archive name come from release.PackageFileName.
            var release = await GetRelease(options, client, cancellationToken);

            // Write leaves the line open, and the " done." at the end completes it.
            Console.Write($"Downloading installer package file v{options.Version} ...");

            string url = $"api/public/hub/v1/releases/installer/{options.Version}/packages/{release.PackageFileName}";

            // Downloads file
            // Create temp folder
            FileInfo temporaryFolder = new(Path.Combine(AppConstants.DefaultTmpDirectoryName, AppConstants.DefaultDownloadsDirectoryName));
            // CreateDirectory also creates any missing parent folders, and it does nothing if the
            // folder already exists.
            if (temporaryFolder.Exists == false)
                Directory.CreateDirectory(temporaryFolder.FullName);
            // Trailing separator makes the prefix test below exact: "/tmp/seltalia/downloads/"
            // will not match a sibling like "/tmp/seltalia/downloads2/x.zip".
            string downloadFolder = Path.TrimEndingDirectorySeparator(temporaryFolder.FullName) + Path.DirectorySeparatorChar;
            // GetFullPath collapses "." and ".." segments, so the check below compares the path
            // the file would really be written to.
            string archivePath = Path.GetFullPath(Path.Combine(downloadFolder, release.PackageFileName!));
            // Rejects names that resolve outside the download folder, e.g. "../x.zip" becomes
            // "/tmp/seltalia/x.zip" and fails the test.
            if (!archivePath.StartsWith(downloadFolder, StringComparison.Ordinal))
                throw new InstallerException("The package file name of the requested installer version is not valid.");
            FileInfo tmpArchive = new(archivePath);
            // The inner await using closes the archive file when this block ends, so the file is
            // complete and closed before the extraction reads it and before the delete.
            using (var packageFile = await client.GetStreamAsync(url, cancellationToken))
            {
                await using var resultFile = File.Create(tmpArchive.FullName);
                await packageFile.CopyToAsync(resultFile, cancellationToken);
            }

            // The pattern is anchored and case-sensitive, so only a leading "installer/" is
            // removed. For example, "installer/bin/setup.sh" becomes "bin/setup.sh", and
            // "docs/readme.txt" fails the StartsWith test and maps to an empty name.
            Regex installerPrefixRegex = new("^installer/", RegexOptions.Compiled);

            // Extracts archive
            CompressionService.ExtractZipFile(
                tmpArchive.FullName,
                options.Dest,
                // Ignores other distribution files and removes installer prefix from file name
                s => s.StartsWith("installer", StringComparison.OrdinalIgnoreCase) ? installerPrefixRegex.Replace(s, string.Empty) : string.Empty);


            // The archive is deleted only after the extraction returns; if the extraction throws,
            // the file stays in the download folder.
            File.Delete(tmpArchive.FullName);

            Console.WriteLine(" done.");
        }

        /// <summary>
        /// Fetches the release metadata for options.Version from the hub. A missing release and any
        /// other failure each become an InstallerException with its own message.
        /// </summary>
        private async Task<ReleaseViewModel> GetRelease(VersionDownloadCommand.CommandOptions options, HttpClient client, CancellationToken cancellationToken)
        {
            string url = "api/public/hub/v1/releases/installer/" + options.Version;

            using var response = await client.GetAsync(url, cancellationToken);
            // A 404 is checked before the general success test so that an unknown version gets a
            // short message instead of the raw status and body.
            if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                throw new InstallerException($"The requested installer version is not found.");
            }
            if (response.IsSuccessStatusCode == false)
            {
                var errorResponse = await response.Content.ReadAsStringAsync();
                throw new InstallerException($"Getting installer version " +
                    $"returns status code {response.StatusCode} with response: {errorResponse}");
            }

            // A body that is the JSON literal null is reported in the same way as a 404.
            return JsonSerializer.Deserialize<ReleaseViewModel>(await response.Content.ReadAsStringAsync(), _jsonOptions)
                ?? throw new InstallerException($"The requested installer version is not found.");
        }

        /// <summary>
        /// With true, the client comes from the named registration given by AppConstants; with
        /// false, the default client is used.
        /// </summary>
        private HttpClient CreateHttpClient(bool skipSslVerify)
        {
            if (skipSslVerify == false)
                return _httpClientFactory.CreateClient();

            return _httpClientFactory.CreateClient(AppConstants.DisableSslVertification);
        }
    }
}
