// Stand-in for Docker.Registry.DotNet (not served by any registry here): the image manifest models
// that seltalia reads and writes.
namespace Docker.Registry.DotNet.Models;

public abstract class ImageManifest
{
    public int SchemaVersion { get; set; }

    public string? MediaType { get; set; }
}

/// <summary>
/// Image manifest version 2, schema 1: the layers are listed as blob sums.
/// </summary>
public class ImageManifest2_1 : ImageManifest
{
    public string Name { get; set; } = "";

    public string? Tag { get; set; }

    public string? Architecture { get; set; }

    public FsLayer[] FsLayers { get; set; } = Array.Empty<FsLayer>();

    public Newtonsoft.Json.Linq.JArray? History { get; set; }
}

public class FsLayer
{
    public string BlobSum { get; set; } = "";
}

/// <summary>
/// Image manifest version 2, schema 2: a config blob and the layers' descriptors.
/// </summary>
public class ImageManifest2_2 : ImageManifest
{
    public Config Config { get; set; } = new();

    public ManifestLayer[] Layers { get; set; } = Array.Empty<ManifestLayer>();
}

/// <summary>
/// A blob descriptor.
/// </summary>
public class Config
{
    public string? MediaType { get; set; }

    public long Size { get; set; }

    public string Digest { get; set; } = "";
}

public class ManifestLayer : Config
{
}

public class GetImageManifestResult
{
    public GetImageManifestResult(ImageManifest manifest, string content)
    {
        Manifest = manifest;
        Content = content;
    }

    public ImageManifest Manifest { get; }

    /// <summary>
    /// The manifest as the registry sent it.
    /// </summary>
    public string Content { get; }
}

public class GetBlobResponse : IDisposable
{
    public GetBlobResponse(Stream stream, long? streamLength)
    {
        Stream = stream;
        StreamLength = streamLength;
    }

    public Stream Stream { get; }

    public long? StreamLength { get; }

    public void Dispose() => Stream.Dispose();
}
