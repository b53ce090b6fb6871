/*
 * Declares asynchronous helpers that use a registry API client to produce an API token and the
 * instance's base URI.
 */
using Ixtalor.Ctl.HttpServices;

namespace Ixtalor.Ctl.Services;

public interface IInstanceAuthenticationService
{
    ValueTask<string> CreateApiToken(IRegistryApiHttpService registry, bool skipSslVerification = false);

    /// <summary>
    /// Базовый Url
    /// </summary>
    ValueTask<Uri> GetBaseUri(IRegistryApiHttpService registry, string domainUrl = null, bool skipSslVerification = false);
}
