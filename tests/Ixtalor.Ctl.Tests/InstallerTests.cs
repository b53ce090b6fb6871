/*
 * Runs the installer version list and download commands against canned HTTP answers. Each Answers
 * object is built from a function that picks the response for a request, and it records each
 * request with its body. Seltalia.Run takes those answers and the arguments, and gives back the
 * exit code, the output and the error text. The tests check these, the recorded requests and the
 * files left on disk. Package builds the zip that the download test serves.
 */
using System.IO.Compression;
using System.Net;

namespace Ixtalor.Ctl.Tests;

public class InstallerTests
{
    /// <summary>
    /// Appended to each command line, so every request goes to this address with "Bearer t".
    /// </summary>
    private static readonly string[] Hub = { "--token", "t", "--releaseHub", "http://127.0.0.1:5080" };

    [Fact]
    public async Task ListShowsTheReleasesAndAsksForPreReleasesOnlyWithAlpha()
    {
        // Both runs get the same answer. Only the first run's output is checked, but both request
        // bodies are checked.
        var http = new Answers(_ => Answers.Json(
            """[{ "version": "1.0.0", "status": "Release" }, { "version": "1.1.0-alpha.1", "status": "Alpha" }]"""));

        var (code, output, _) = await Seltalia.Run(http, ["installer", "version", "list", "--alpha", .. Hub]);
        await Seltalia.Run(http, ["installer", "version", "list", .. Hub]);

        Assert.Equal(0, code);
        var lines = output.Split('\n', StringSplitOptions.RemoveEmptyEntries);
        // The Version column is as wide as "1.1.0-alpha.1", which is 13 characters. "Version" is
        // padded by 6 spaces and followed by the 2-space separator, so 8 spaces come before
        // "Status".
        Assert.Equal(["Version        Status", "1.0.0          Release", "1.1.0-alpha.1  Alpha"], lines);
        var (request, body) = http.Requests[0];
        Assert.Equal("http://127.0.0.1:5080/api/public/hub/v1/releases/installer/filter", request.RequestUri!.ToString());
        Assert.Equal("Bearer t", request.Headers.Authorization!.ToString());
        Assert.Contains("\"includePreRelease\":true", body);
        Assert.Contains("\"includePreRelease\":false", http.Requests[1].Body);
    }

    [Fact]
    public async Task ListReportsAFailedAnswerWithItsStatus()
    {
        // A 401 answer must end the command with exit code 1 and an error that names the status.
        var http = new Answers(_ => new HttpResponseMessage(HttpStatusCode.Unauthorized));

        var (code, _, error) = await Seltalia.Run(http, ["installer", "version", "list", .. Hub]);

        Assert.Equal(1, code);
        Assert.Contains("List installer version request returns status code Unauthorized", error);
    }

    [Fact]
    public async Task DownloadUnpacksOnlyTheInstallerFilesAndRemovesTheArchive()
    {
        // A fresh name per run means an archive left by another run can't affect the check that
        // the file is gone from the downloads folder.
        var packageFileName = $"installer-{Guid.NewGuid():N}.zip";
        // The package path gets the zip bytes, and any other request, here the release lookup,
        // gets the release JSON.
        var http = new Answers(request => request.RequestUri!.AbsolutePath.EndsWith("/packages/" + packageFileName)
            ? new HttpResponseMessage(HttpStatusCode.OK) { Content = new ByteArrayContent(Package()) }
            : Answers.Json($$"""{ "version": "1.0.0", "status": "Release", "packageFileName": "{{packageFileName}}" }"""));
        var dest = Directory.CreateTempSubdirectory().FullName;

        var (code, _, _) = await Seltalia.Run(http, ["installer", "version", "download", "1.0.0", "--dest", dest, .. Hub]);

        Assert.Equal(0, code);
        Assert.Equal("/api/public/hub/v1/releases/installer/1.0.0", http.Requests[0].Request.RequestUri!.AbsolutePath);
        Assert.Equal("setup", File.ReadAllText(Path.Combine(dest, "install.sh")));
        Assert.Equal("{}", File.ReadAllText(Path.Combine(dest, "config", "settings.json")));
        // Only entries under installer/ are kept, with that prefix removed. For example,
        // installer/config/settings.json lands at dest/config/settings.json, and RELEASE-NOTES.md
        // is skipped, which leaves exactly two files.
        Assert.Equal(2, Directory.GetFiles(dest, "*", SearchOption.AllDirectories).Length);
        Assert.False(File.Exists(Path.Combine("/tmp/seltalia/downloads", packageFileName)));
        Directory.Delete(dest, true);
    }

    [Fact]
    public async Task DownloadRefusesAnUnknownVersionAndAPackageNameOutsideTheDownloadFolder()
    {
        var unknown = new Answers(_ => new HttpResponseMessage(HttpStatusCode.NotFound));
        // The name climbs out of the download folder, so the command must refuse it.
        var outside = new Answers(_ => Answers.Json("""{ "version": "1.0.0", "packageFileName": "../escaped.zip" }"""));

        var (unknownCode, _, unknownError) = await Seltalia.Run(unknown, ["installer", "version", "download", "9.9.9", .. Hub]);
        var (outsideCode, _, outsideError) = await Seltalia.Run(outside, ["installer", "version", "download", "1.0.0", .. Hub]);

        Assert.Equal(1, unknownCode);
        Assert.Equal("The requested installer version is not found.", unknownError.Trim());
        Assert.Equal(1, outsideCode);
        Assert.Equal("The package file name of the requested installer version is not valid.", outsideError.Trim());
        // The refusal comes before any package request, so the release lookup is the only request
        // sent.
        Assert.Single(outside.Requests);
    }

    private static byte[] Package()
    {
        using var stream = new MemoryStream();
        // The inner using block closes the archive before ToArray, because the zip's central
        // directory is written only when the archive is disposed.
        using (var zip = new ZipArchive(stream, ZipArchiveMode.Create))
        {
            foreach (var (name, text) in new[] { ("installer/install.sh", "setup"), ("installer/config/settings.json", "{}"), ("RELEASE-NOTES.md", "notes") })
            {
                // In Create mode only one entry can be open at a time, so each writer is disposed
                // before the next CreateEntry.
                using var writer = new StreamWriter(zip.CreateEntry(name).Open());
                writer.Write(text);
            }
        }
        return stream.ToArray();
    }
}
