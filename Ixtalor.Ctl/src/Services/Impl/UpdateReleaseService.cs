/*
 * Validates the release manifest of the currently selected release and copies its microservice
 * Docker images into the instance's registry. The constructor resolves the context and the release
 * directory once, blocking on the async context call, so every method works on the product and
 * version current at construction. The directory push uploads images already exported under the
 * source directory. The release hub push first downloads each missing image's manifest and blobs
 * into a docker-uploads folder, then uploads from there the same way. In both passes an image
 * whose manifest already exists at the destination is skipped, and progress is shown as nested
 * bars per microservice, image and layer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Docker.Registry.DotNet;
using Docker.Registry.DotNet.Registry;
using Ixtalor.Ctl.Configuration;
using Ixtalor.Ctl.ConfigurationFile.ConfigurationMembers;
using Ixtalor.Ctl.Exceptions;
using Ixtalor.Ctl.Extensions;
using Ixtalor.ReleaseHub.Models.Api.Public.v1.BuildPackages;
using Newtonsoft.Json;
using ShellProgressBar;

namespace Ixtalor.Ctl.Services.Impl
{
    public class UpdateReleaseService : IUpdateReleaseService
    {
        private readonly IDockerRegistry _dockerRegistry;
        private readonly Context _context;
        /// <summary>
        /// Set once in the constructor and shared by the manifest lookup and the release hub push.
        /// </summary>
        private DirectoryInfo _releaseDir;

        public UpdateReleaseService(IConfigurationFileService configurationFileService,
            IDockerRegistry dockerRegistry, IReleaseStorageService releaseStorageService)
        {
            _dockerRegistry = dockerRegistry;
            // GetResult rethrows any failure of the context check, so the failure surfaces when
            // the service is constructed rather than when a method is called.
            _context = configurationFileService
                .GetContext(ContextCheckParams.ReleaseHub)
                .GetAwaiter()
                .GetResult();

            _releaseDir = releaseStorageService.GetReleaseDirectory(
                _context, _context.CurrentReleaseVersion.CurrentProduct,
                _context.CurrentReleaseVersion.CurrentVersion);
        }

        public async Task<ReleaseManifestViewModel> GetReleaseManifest()
        {
            var manifestFileName = Path.Combine(_releaseDir.FullName, AppConstants.Release.PackageFileName);
            // DeserializeObject returns null when the file text is empty or is the JSON literal
            // null.
            var manifest = JsonConvert.DeserializeObject<ReleaseManifestViewModel>(
                await File.ReadAllTextAsync(manifestFileName));

            if (manifest == null)
            {
                throw new ReleaseUpdateException(
                    $"The release manifest file not found in the temp release folder. Use \"seltalia release use-version <version>\"");
            }

            // The product, then the version, must both equal the context, so a manifest from a
            // different use-version run is rejected before anything reads the module list.
            if (manifest.ProductName != _context.CurrentReleaseVersion.CurrentProduct)
            {
                throw new ReleaseUpdateException(
                    $"The release product name in the Release manifest {manifestFileName} is " +
                    "different than the current product name in the context. Try to execute `seltalia release use-version <version> --product=<product> " +
                    "again.`");
            }

            if (manifest.Version != _context.CurrentReleaseVersion.CurrentVersion)
            {
                throw new ReleaseUpdateException(
                    $"The release version in the Release manifest {manifestFileName} is different than " +
                    "the current version in the context. Try to execute `seltalia release use-version <version> --product=<product> " +
                    "again.`");
            }

            return manifest;
        }

        public async Task PushReleaseFromDirectory(
            IEnumerable<Models.Microservice> microservices)
        {
            // The null-conditional also covers a context that has no current release version at
            // all.
            if (string.IsNullOrEmpty(_context.CurrentReleaseVersion?.SourceDir))
            {
                throw new BadConfigurationException(
                    $"Using the push strategy from the directory, but there is no source-dir option in the configuration.");
            }

            // Manifest files and blob files are all expected flat in this one folder, named as the
            // download pass would write them.
            var containersDirectory = Path.Combine(_context.CurrentReleaseVersion.SourceDir, AppConstants.DefaultDockerFilesExportFolder);
            using var destinationRegistry = await _dockerRegistry.CreateInstanceClient();
            await UploadImagesFromDirectory(microservices, containersDirectory, destinationRegistry);
        }

        public async Task PushReleaseFromReleaseHub(
            IEnumerable<Models.Microservice> microservices)
        {
            // CreateDirectory does nothing if the folder already exists, so files from an earlier
            // run may still be present.
            var tmpImagesDir = Path.Combine(_releaseDir.FullName, "docker-uploads");
            Directory.CreateDirectory(tmpImagesDir);

            using var sourceRegistry = await _dockerRegistry.CreateReleaseHubClient();
            using var destinationRegistry = await _dockerRegistry.CreateInstanceClient();
            // The download must finish before the upload starts, because the upload pass reads the
            // manifest files this pass writes; both passes skip images already at the destination.
            await DownloadTempImagesToDirectory(microservices, tmpImagesDir, sourceRegistry, destinationRegistry);
            await UploadImagesFromDirectory(microservices, tmpImagesDir, destinationRegistry);
        }

        /// <summary>
        /// The three option sets style the microservice, image and layer levels of the nested
        /// progress bars.
        /// </summary>
        private static readonly ProgressBarOptions MainPbOptions = new ProgressBarOptions
        {
            ForegroundColor = ConsoleColor.Yellow,
            ForegroundColorDone = ConsoleColor.DarkGreen,
            BackgroundColor = ConsoleColor.DarkGray,
            BackgroundCharacter = '\u2593',
            CollapseWhenFinished = true
        };

        private static readonly ProgressBarOptions ChildPbOptions = new ProgressBarOptions
        {
            ForegroundColor = ConsoleColor.Green,
            BackgroundColor = ConsoleColor.DarkGreen,
            BackgroundCharacter = '\u2593',
            CollapseWhenFinished = true
        };

        private static readonly ProgressBarOptions GrandchildPbOptions = new ProgressBarOptions
        {
            ForegroundColor = ConsoleColor.Yellow,
            BackgroundColor = ConsoleColor.DarkYellow,
            BackgroundCharacter = '\u2593',
            CollapseWhenFinished = true
        };

        /// <summary>
        /// For each image not yet at the destination, saves the raw manifest text under its image
        /// file name and downloads the config blob. It then downloads every filesystem layer
        /// concurrently and waits for all of them before moving on to the next image.
        /// </summary>
        private static async Task DownloadTempImagesToDirectory(
            IEnumerable<Models.Microservice> microservices,
            string tmpImagesDir, IRegistryClient sourceRegistry, IRegistryClient destinationRegistry)
        {
            using var pbar = new ProgressBar(
                microservices.Count(),
                "Pull microservice images to tmp directory", MainPbOptions);
            foreach (var m in microservices)
            {
                var images = m.ExtractImageNames();

                foreach (var (repository, tag) in images)
                {
                    // The image bar is disposed at the end of each loop pass, including the skip
                    // path.
                    using var childPb = pbar.Spawn(images.Count(), (repository, tag).ImageName(), ChildPbOptions);

                    // This checks the destination, not the source, so an image already pushed is
                    // neither downloaded nor written to disk.
                    if (await destinationRegistry.Manifest.DoesManifestExistAsync(repository, tag))
                    {
                        childPb.Tick();
                        continue;
                    }

                    var imgManifest = await sourceRegistry.Manifest.GetManifestAsync(repository, tag);

                    // The manifest is stored as the exact text received, which
                    // UploadImagesFromDirectory later reads back and parses.
                    await File.WriteAllTextAsync(Path.Combine(tmpImagesDir,
                        (repository, tag).ImageFileName()), imgManifest.Content);

                    var configLayer = imgManifest.Manifest.GetConfigLayer();

                    if (configLayer != null)
                    {
                        // The config blob is awaited on its own before the layer downloads are
                        // started.
                        await sourceRegistry.DownloadFsLayerToFolder(repository,
                            tmpImagesDir, configLayer.Digest);
                    }

                    var dockerLayerUploaders = new List<Task>();

                    var fsLayers = imgManifest.Manifest.GetImageLayers();

                    var fsLayersPb = childPb.Spawn(fsLayers.Count(), $"{repository}:{tag} FS layers", GrandchildPbOptions);

                    foreach (var layerDigest in fsLayers)
                    {
                        // All layer downloads of an image are started at once, with no limit on
                        // how many run together.
                        dockerLayerUploaders.Add(
                            sourceRegistry.DownloadFsLayerToFolder(repository,
                                tmpImagesDir, layerDigest).ContinueWith(x =>
                            {
                                fsLayersPb.Tick();
                                // A failed download fails this task too, so WhenAll throws it.
                                x.GetAwaiter().GetResult();
                            }));
                    }

                    await Task.WhenAll(dockerLayerUploaders);

                    childPb.Tick();
                }

                pbar.Tick();
            }
        }

        /// <summary>
        /// For each image missing at the destination, requires its manifest file in imagesDir and
        /// pushes it. A missing file throws, leaving images pushed earlier in place.
        /// </summary>
        private static async Task UploadImagesFromDirectory(
            IEnumerable<Models.Microservice> microservices,
            string imagesDir, IRegistryClient destinationRegistry)
        {
            using var pbar = new ProgressBar(
                microservices.Count(), "Push microservice images to destination Docker Registry", MainPbOptions);
            foreach (var m in microservices)
            {
                var images = m.ExtractImageNames();

                foreach ((string repository, string tag) image in images)
                {
                    using var childPb = pbar.Spawn(images.Count(), image.ImageName(), ChildPbOptions);

                    if (await destinationRegistry.Manifest.DoesManifestExistAsync(image.repository, image.tag))
                    {
                        childPb.Tick();
                        continue;
                    }

                    var manifestFile = Path.Combine(imagesDir, image.ImageFileName());

                    if (!File.Exists(manifestFile))
                    {
                        throw new ReleaseUpdateException(
                            $"The {image.ImageFileName()} is not found at {imagesDir}");
                    }

                    var manifestJson = await File.ReadAllTextAsync(manifestFile);

                    await PushImageFromDirectory(image, manifestJson, imagesDir, destinationRegistry, childPb);
                    childPb.Tick();
                }

                pbar.Tick();
            }
        }

        /// <summary>
        /// Parses the stored manifest, uploads the config blob and uploads all filesystem layers
        /// concurrently. Only then does it put the manifest, so the tag is published after every
        /// blob it references has been sent.
        /// </summary>
        private static async Task PushImageFromDirectory(
            (string repository, string tag) image,
            string manifestJson, string imageDirectory, IRegistryClient client, ChildProgressBar pbar)
        {
            var manifest = manifestJson.ConvertJsonToManifest();

            if (manifest == null)
            {
                throw new ReleaseUpdateException(
                    $"The docker image {image.ImageName()} manifest can't be parsed.");
            }

            var configLayer = manifest.GetConfigLayer();

            if (configLayer != null)
            {
                await client.UploadDockerLayerFromFolder(image.repository,
                    imageDirectory,
                    configLayer.Digest);
            }

            var fsLayers = manifest.GetImageLayers();

            var dockerLayerUploaders = new List<Task>();

            var fsLayersPb = pbar.Spawn(fsLayers.Count(), $"{image.repository}:{image.tag} FS layers", GrandchildPbOptions);

            foreach (var layerDigest in fsLayers)
            {
                dockerLayerUploaders.Add(
                    client.UploadDockerLayerFromFolder(image.repository,
                        imageDirectory,
                        layerDigest).ContinueWith(x =>
                    {
                        fsLayersPb.Tick();
                        // A failed upload fails this task too, so WhenAll throws it before the
                        // manifest is put.
                        x.GetAwaiter().GetResult();
                    }));
            }

            await Task.WhenAll(dockerLayerUploaders);

            await client.Manifest.PutManifestAsync(image.repository, image.tag, manifest);
        }
    }
}
