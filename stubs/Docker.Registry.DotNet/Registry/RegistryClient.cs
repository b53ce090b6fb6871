// Stand-in for Docker.Registry.DotNet (not served by any registry here): the registry client and
// the operations that seltalia calls, as Docker Registry HTTP API v2 requests.
using System.Net;
using System.Net.Http.Headers;
using Docker.Registry.DotNet.Authentication;
using Docker.Registry.DotNet.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Docker.Registry.DotNet.Registry;

/// <summary>
/// This client offers only system, manifest, blob and blob-upload operations, while the
/// Docker.Registry.DotNet client also offers others, such as tag and catalog listing.
/// </summary>
public interface IRegistryClient : IDisposable
{
    SystemOperations System { get; }

    ManifestOperations Manifest { get; }

    BlobOperations Blobs { get; }

    BlobUploadOperations BlobUploads { get; }
}

internal class RegistryClient : IRegistryClient
{
    private const string ManifestV2 = "application/vnd.docker.distribution.manifest.v2+json";
    private const string ManifestV1 = "application/vnd.docker.distribution.manifest.v1+json";
    private const string ManifestV1Signed = "application/vnd.docker.distribution.manifest.v1+prettyjws";

    private readonly HttpClient _httpClient;
    private readonly AuthenticationProvider _authenticationProvider;

    public RegistryClient(HttpClient httpClient, AuthenticationProvider authenticationProvider)
    {
        _httpClient = httpClient;
        _authenticationProvider = authenticationProvider;
        System = new SystemOperations(this);
        Manifest = new ManifestOperations(this);
        Blobs = new BlobOperations(this);
        BlobUploads = new BlobUploadOperations(this);
    }

    public SystemOperations System { get; }

    public ManifestOperations Manifest { get; }

    public BlobOperations Blobs { get; }

    public BlobUploadOperations BlobUploads { get; }

    /// <summary>
    /// Sends a request built by <paramref name="createRequest"/>; a 401 answer is given to the
    /// authentication provider's challenge overload and the request is sent once more.
    /// </summary>
    internal async Task<HttpResponseMessage> SendAsync(Func<HttpRequestMessage> createRequest,
        CancellationToken cancellationToken, HttpCompletionOption completion = HttpCompletionOption.ResponseContentRead)
    {
        var request = createRequest();
        await _authenticationProvider.AuthenticateAsync(request);
        var response = await _httpClient.SendAsync(request, completion, cancellationToken);
        if (response.StatusCode != HttpStatusCode.Unauthorized)
        {
            return response;
        }

        var retry = createRequest();
        await _authenticationProvider.AuthenticateAsync(retry, response);
        response.Dispose();
        return await _httpClient.SendAsync(retry, completion, cancellationToken);
    }

    /// <summary>
    /// Sends the request and throws on an answer other than success.
    /// </summary>
    internal async Task<HttpResponseMessage> SendSuccessAsync(Func<HttpRequestMessage> createRequest,
        CancellationToken cancellationToken, HttpCompletionOption completion = HttpCompletionOption.ResponseContentRead)
    {
        var response = await SendAsync(createRequest, cancellationToken, completion);
        if (!response.IsSuccessStatusCode)
        {
            var body = await response.Content.ReadAsStringAsync(cancellationToken);
            response.Dispose();
            throw new HttpRequestException(
                $"The Docker registry answered {(int)response.StatusCode} {response.StatusCode}: {body}",
                null, response.StatusCode);
        }

        return response;
    }

    /// <summary>
    /// True for a success answer, false for 404; anything else throws.
    /// </summary>
    internal async Task<bool> ExistsAsync(string path, CancellationToken cancellationToken, params string[] accept)
    {
        using var response = await SendAsync(() =>
        {
            var request = new HttpRequestMessage(HttpMethod.Head, path);
            foreach (var mediaType in accept)
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(mediaType));
            }
            return request;
        }, cancellationToken);

        if (response.StatusCode == HttpStatusCode.NotFound)
        {
            return false;
        }

        response.EnsureSuccessStatusCode();
        return true;
    }

    internal static readonly string[] ManifestTypes = { ManifestV2, ManifestV1Signed, ManifestV1 };

    internal static ImageManifest ParseManifest(string mediaType, string content) => mediaType switch
    {
        ManifestV2 => JsonConvert.DeserializeObject<ImageManifest2_2>(content)!,
        ManifestV1 or ManifestV1Signed => JsonConvert.DeserializeObject<ImageManifest2_1>(content)!,
        _ => throw new NotSupportedException($"The manifest media type {mediaType} is not supported.")
    };

    internal static (string mediaType, string content) SerializeManifest(ImageManifest manifest)
    {
        var mediaType = manifest.MediaType ?? (manifest is ImageManifest2_2 ? ManifestV2 : ManifestV1);
        var content = JsonConvert.SerializeObject(manifest, manifest.GetType(), new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver(),
            NullValueHandling = NullValueHandling.Ignore
        });
        return (mediaType, content);
    }

    public void Dispose() => _httpClient.Dispose();
}

public class SystemOperations
{
    private readonly RegistryClient _client;

    internal SystemOperations(RegistryClient client) => _client = client;

    /// <summary>
    /// Checks that the registry answers the API version check.
    /// </summary>
    public async Task PingAsync(CancellationToken cancellationToken = default)
    {
        using var _ = await _client.SendSuccessAsync(() => new HttpRequestMessage(HttpMethod.Get, "v2/"), cancellationToken);
    }
}

public class ManifestOperations
{
    private readonly RegistryClient _client;

    internal ManifestOperations(RegistryClient client) => _client = client;

    public Task<bool> DoesManifestExistAsync(string name, string reference, CancellationToken cancellationToken = default)
        => _client.ExistsAsync($"v2/{name}/manifests/{reference}", cancellationToken, RegistryClient.ManifestTypes);

    public async Task<GetImageManifestResult> GetManifestAsync(string name, string reference, CancellationToken cancellationToken = default)
    {
        using var response = await _client.SendSuccessAsync(() =>
        {
            var request = new HttpRequestMessage(HttpMethod.Get, $"v2/{name}/manifests/{reference}");
            foreach (var mediaType in RegistryClient.ManifestTypes)
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(mediaType));
            }
            return request;
        }, cancellationToken);

        var content = await response.Content.ReadAsStringAsync(cancellationToken);
        var contentType = response.Content.Headers.ContentType?.MediaType ?? "";
        return new GetImageManifestResult(RegistryClient.ParseManifest(contentType, content), content);
    }

    public async Task PutManifestAsync(string name, string reference, ImageManifest manifest, CancellationToken cancellationToken = default)
    {
        var (mediaType, content) = RegistryClient.SerializeManifest(manifest);
        using var _ = await _client.SendSuccessAsync(() => new HttpRequestMessage(HttpMethod.Put, $"v2/{name}/manifests/{reference}")
        {
            Content = new StringContent(content, new MediaTypeHeaderValue(mediaType))
        }, cancellationToken);
    }
}

public class BlobOperations
{
    private readonly RegistryClient _client;

    internal BlobOperations(RegistryClient client) => _client = client;

    /// <summary>
    /// The caller disposes the answer, which closes its stream.
    /// </summary>
    public async Task<GetBlobResponse> GetBlobAsync(string name, string digest, CancellationToken cancellationToken = default)
    {
        var response = await _client.SendSuccessAsync(() => new HttpRequestMessage(HttpMethod.Get, $"v2/{name}/blobs/{digest}"),
            cancellationToken, HttpCompletionOption.ResponseHeadersRead);
        return new GetBlobResponse(await response.Content.ReadAsStreamAsync(cancellationToken), response.Content.Headers.ContentLength);
    }

    public Task<bool> CheckBlobPresentAsync(string name, string digest, CancellationToken cancellationToken = default)
        => _client.ExistsAsync($"v2/{name}/blobs/{digest}", cancellationToken);
}

public class BlobUploadOperations
{
    private readonly RegistryClient _client;

    internal BlobUploadOperations(RegistryClient client) => _client = client;

    /// <summary>
    /// A monolithic upload: the registry gives an upload location, and one PUT there sends the
    /// whole blob with its digest.
    /// </summary>
    public async Task UploadBlobAsync(string name, long contentLength, Stream stream, string digest, CancellationToken cancellationToken = default)
    {
        Uri location;
        using (var start = await _client.SendSuccessAsync(
                   () => new HttpRequestMessage(HttpMethod.Post, $"v2/{name}/blobs/uploads/"), cancellationToken))
        {
            location = start.Headers.Location
                ?? throw new HttpRequestException("The Docker registry gave no upload location.");
        }

        var separator = location.OriginalString.Contains('?') ? "&" : "?";
        var target = new Uri(location.OriginalString + separator + "digest=" + Uri.EscapeDataString(digest), UriKind.RelativeOrAbsolute);
        var origin = stream.CanSeek ? stream.Position : 0;

        using var _ = await _client.SendSuccessAsync(() =>
        {
            if (stream.CanSeek)
            {
                stream.Position = origin;
            }

            var content = new StreamContent(stream);
            content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            if (contentLength > 0)
            {
                content.Headers.ContentLength = contentLength;
            }

            return new HttpRequestMessage(HttpMethod.Put, target) { Content = content };
        }, cancellationToken);
    }
}
