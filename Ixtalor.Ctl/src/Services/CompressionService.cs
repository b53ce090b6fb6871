using System.IO.Compression;

namespace Ixtalor.Ctl.Services;

/// <summary>
/// Unpacks archives.
/// </summary>
public static class CompressionService
{
    /// <summary>
    /// Extracts the zip archive into <paramref name="destinationDirectory"/>. Each entry's full name
    /// goes through <paramref name="entryName"/>: an empty result skips the entry, any other result
    /// is its path under the destination. Folders are created as needed and existing files are
    /// overwritten.
    /// </summary>
    public static void ExtractZipFile(string archivePath, string destinationDirectory, Func<string, string> entryName)
    {
        using var archive = ZipFile.OpenRead(archivePath);
        foreach (var entry in archive.Entries)
        {
            var name = entryName(entry.FullName);
            if (string.IsNullOrEmpty(name))
            {
                continue;
            }

            var path = Path.Combine(destinationDirectory, name);
            // A folder entry has an empty file name.
            if (string.IsNullOrEmpty(entry.Name))
            {
                Directory.CreateDirectory(path);
                continue;
            }

            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path))!);
            entry.ExtractToFile(path, true);
        }
    }
}
