// Stand-in for Docker.Registry.DotNet (not served by any registry here): the authentication
// providers that seltalia uses.
using System.Net.Http.Headers;
using System.Text;

namespace Docker.Registry.DotNet.Authentication;

/// <summary>
/// Sets the credentials of a registry request: once before it is sent, and once more with the
/// registry's 401 answer when it is refused.
/// </summary>
public abstract class AuthenticationProvider
{
    public abstract Task AuthenticateAsync(HttpRequestMessage request);

    public abstract Task AuthenticateAsync(HttpRequestMessage request, HttpResponseMessage response);
}

/// <summary>
/// Sends no credentials.
/// </summary>
public class AnonymousAuthenticationProvider : AuthenticationProvider
{
    public override Task AuthenticateAsync(HttpRequestMessage request) => Task.CompletedTask;

    public override Task AuthenticateAsync(HttpRequestMessage request, HttpResponseMessage response) => Task.CompletedTask;
}

/// <summary>
/// HTTP basic authentication with a user name and a password.
/// </summary>
public class BasicAuthenticationProvider : AuthenticationProvider
{
    private readonly AuthenticationHeaderValue _header;

    public BasicAuthenticationProvider(string username, string password)
    {
        _header = new AuthenticationHeaderValue("Basic",
            Convert.ToBase64String(Encoding.UTF8.GetBytes($"{username}:{password}")));
    }

    public override Task AuthenticateAsync(HttpRequestMessage request)
    {
        request.Headers.Authorization = _header;
        return Task.CompletedTask;
    }

    public override Task AuthenticateAsync(HttpRequestMessage request, HttpResponseMessage response)
        => AuthenticateAsync(request);
}
