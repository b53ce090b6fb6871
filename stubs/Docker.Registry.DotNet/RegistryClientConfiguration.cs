// Stand-in for Docker.Registry.DotNet (not served by any registry here): only the members that
// seltalia calls, doing the Docker Registry HTTP API v2 calls over HttpClient.
using Docker.Registry.DotNet.Authentication;
using Docker.Registry.DotNet.Registry;

namespace Docker.Registry.DotNet;

/// <summary>
/// The address of a registry and the timeout of its requests; a zero timeout keeps HttpClient's own.
/// </summary>
public class RegistryClientConfiguration
{
    private readonly Uri _baseAddress;
    private readonly TimeSpan _timeout;

    public RegistryClientConfiguration(string host, TimeSpan timeout = default)
    {
        // A bare host name ("registry:5000") is taken as https.
        _baseAddress = new Uri(host.Contains("://") ? host : "https://" + host);
        _timeout = timeout;
    }

    public IRegistryClient CreateClient() => CreateClient(new AnonymousAuthenticationProvider());

    public IRegistryClient CreateClient(AuthenticationProvider authenticationProvider)
    {
        var httpClient = new HttpClient { BaseAddress = _baseAddress };
        if (_timeout > TimeSpan.Zero)
        {
            httpClient.Timeout = _timeout;
        }

        return new RegistryClient(httpClient, authenticationProvider);
    }
}
