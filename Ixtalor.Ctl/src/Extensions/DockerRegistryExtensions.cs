/*
 * Wraps the Docker registry client library to read layer digests from schema 2.1 and 2.2 manifests
 * and to parse manifest JSON by its mediaType. It also copies layer blobs between a local folder,
 * a registry, or two registries. Each transfer first checks whether its target already exists and
 * skips the work if so. Download and upload find the same local file because both name it through
 * GetDockerFsLayerFileName.
 */
using Ixtalor.Ctl.Exceptions;

namespace Ixtalor.Ctl.Extensions
{
    public static class DockerRegistryExtensions
    {
        /// <summary>
        /// Schema 2.1 lists digests as FsLayers BlobSum values and 2.2 as Layers Digest values; the
        /// sequence is lazy. Any other manifest type throws.
        /// </summary>
        public static IEnumerable<string> GetImageLayers(this Docker.Registry.DotNet.Models.ImageManifest manifest)
        {
            if(manifest is Docker.Registry.DotNet.Models.ImageManifest2_1 manifest21)
                return manifest21.FsLayers.Select(x => x.BlobSum);
            
            else if (manifest is Docker.Registry.DotNet.Models.ImageManifest2_2 manifest22)
                return manifest22.Layers.Select(x => x.Digest);

            throw new DockerRegistryException("Can't recognize the docker registry image manifest. It must be v1 or v2.");
        }
        public static Docker.Registry.DotNet.Models.Config? GetConfigLayer(this Docker.Registry.DotNet.Models.ImageManifest manifest)
        {
            // A schema 2.1 manifest has no separate config blob, so null is returned.
            if (manifest is Docker.Registry.DotNet.Models.ImageManifest2_1)
                return null;

            else if (manifest is Docker.Registry.DotNet.Models.ImageManifest2_2 manifest22)
                return manifest22.Config;

            throw new DockerRegistryException("Can't recognize the docker registry image manifest. It must be v2.");
        }

        public static async Task DownloadFsLayerToFolder(this Docker.Registry.DotNet.Registry.IRegistryClient client, string imageName, string imageDirectory, string fsLayerDigest, CancellationToken cancellationToken = default)
        {
            // An existing file is taken as already downloaded, and the registry is not contacted.
            var fileName = fsLayerDigest.GetDockerFsLayerFileName(imageDirectory);
            if (!fileName.Exists)
            {
                using var containerStream = await client.Blobs.GetBlobAsync(imageName, fsLayerDigest, cancellationToken);
                using var resultFile = System.IO.File.Create(fileName.FullName);
                await containerStream.Stream.CopyToAsync(resultFile, cancellationToken);
            }
        }

        /// <summary>
        /// The caller takes ownership of the returned stream and must dispose it. The length is
        /// null when the registry did not report one.
        /// </summary>
        public static async Task<(Stream stream, long? contentLength)> DownloadFsLayerStream(this Docker.Registry.DotNet.Registry.IRegistryClient client, string imageName, string fsLayerDigest, CancellationToken cancellationToken = default)
        {
            var containerStream = await client.Blobs.GetBlobAsync(imageName, fsLayerDigest, cancellationToken);
            return (containerStream.Stream, containerStream.StreamLength);
        }

        public static async Task UploadDockerLayerFromFolder(this Docker.Registry.DotNet.Registry.IRegistryClient client, string imageName, string imageDirectory, string fsLayerDigest, CancellationToken cancellationToken = default)
        {
            // A missing local file throws before the registry is queried.
            var fileName = fsLayerDigest.GetDockerFsLayerFileName(imageDirectory);
            if (!fileName.Exists)
                throw new ReleaseUpdateException($"The docker image layer file {fileName.FullName} is not found.");

            // A blob already present in the registry is not uploaded again. Otherwise the upload
            // length is the local file's size.
            if (!await client.Blobs.CheckBlobPresentAsync(imageName, fsLayerDigest, cancellationToken))
            {
                using var stream = fileName.OpenRead();
                await client.BlobUploads.UploadBlobAsync(imageName, stream.Length, stream, fsLayerDigest, cancellationToken);
            }
        }

        public static async Task UploadDockerLayerFromSourceRegistry(this Docker.Registry.DotNet.Registry.IRegistryClient destRegistryClient, string sourceImageName, string destImageName, Docker.Registry.DotNet.Registry.IRegistryClient sourceRegistry, string fsLayerDigest, CancellationToken cancellationToken)
        {
            // The destination is checked first, so a blob it already holds is never downloaded
            // from the source.
            if (!await destRegistryClient.Blobs.CheckBlobPresentAsync(destImageName, fsLayerDigest, cancellationToken))
            {
                var (stream, contentLength) = await sourceRegistry.DownloadFsLayerStream(sourceImageName, fsLayerDigest, cancellationToken);
                using (stream)
                {
                    // When the source gives no length, 0 is passed as the content length.
                    await destRegistryClient.BlobUploads.UploadBlobAsync(destImageName, contentLength ?? default, stream, fsLayerDigest, cancellationToken);
                }
            }
        }

        public static FileInfo GetDockerFsLayerFileName(this string fsLayerDigest, string imageDirectory)
        {
            // The "sha256:" prefix is removed. For example, "sha256:ab12" in folder "img" maps to
            // "img/ab12.tar.gz".
            return new FileInfo(Path.Combine(imageDirectory, fsLayerDigest.Replace("sha256:", "") + ".tar.gz"));
        }
        
        public static Docker.Registry.DotNet.Models.ImageManifest? ConvertJsonToManifest(this string manifestJson)
        {
            var jResult = Newtonsoft.Json.Linq.JObject.Parse(manifestJson);
            Docker.Registry.DotNet.Models.ImageManifest? manifest = null;
            // Without a mediaType property no manifest is built, and null is returned.
            if (jResult.ContainsKey("mediaType"))
            {
                // Both v1 media types map to ImageManifest2_1 and v2+json maps to
                // ImageManifest2_2; any other media type throws.
                switch (jResult.Value<string>("mediaType"))
                {
                    case "application/vnd.docker.distribution.manifest.v1+json":
                    case "application/vnd.docker.distribution.manifest.v1+prettyjws":
                        manifest = jResult.ToObject<Docker.Registry.DotNet.Models.ImageManifest2_1>();
                        break;
                    case "application/vnd.docker.distribution.manifest.v2+json":
                        manifest = jResult.ToObject<Docker.Registry.DotNet.Models.ImageManifest2_2>();
                        break;
                    default:
                        throw new ReleaseUpdateException($"Unknown or unsupported type of the docker image manifest ({jResult.Value<string>("mediaType")}).");
                }
            }

            return manifest;
        }

        public static Docker.Registry.DotNet.Models.ImageManifest? PatchManifestName(this Docker.Registry.DotNet.Models.ImageManifest? manifest, string location)
        {
            if (manifest == null)
                return null;
            // Only schema 2.1 manifests carry a repository name. That name is prefixed in place
            // and the same instance is returned, while 2.2 manifests pass through unchanged.
            if (manifest is Docker.Registry.DotNet.Models.ImageManifest2_1 manifest21)
                manifest21.Name = manifest21.Name.WithLocation(location);
            return manifest;
        }

        public static string WithLocation(this string imageName, string location)
        {
            // A null or empty location leaves the name unchanged.
            if (string.IsNullOrEmpty(location))
                return imageName;
            // Slashes at both ends are trimmed, so location "/team/" and image "app" give
            // "team/app".
            location = location.Trim('/');
            return $"{location}/{imageName}";
        }
    }
}
