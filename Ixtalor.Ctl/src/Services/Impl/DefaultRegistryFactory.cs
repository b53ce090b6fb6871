/*
 * Reads the current context from the configuration, asking for its instance part, and returns a
 * registry API client aimed at the instance server and authorized with the context credential's
 * token.
 */
using System.Net.Http.Headers;
using Ixtalor.Ctl.Extensions;
using Ixtalor.Ctl.HttpServices;
using Ixtalor.Ctl.HttpServices.Impl;

namespace Ixtalor.Ctl.Services.Impl;

/// <summary>
/// Default implementation of the <see cref="IRegistryFactory"/>: the registry of the current
/// context's instance, called with the context credential's token.
/// </summary>
public class DefaultRegistryFactory : IRegistryFactory
{
    private readonly IConfigurationFileService _configurationFileService;
    private readonly IHttpClientFactory _httpClientFactory;

    public DefaultRegistryFactory(IConfigurationFileService configurationFileService, IHttpClientFactory httpClientFactory)
    {
        _configurationFileService = configurationFileService;
        _httpClientFactory = httpClientFactory;
    }

    public async Task<IRegistryApiHttpService> CreateRegistryApi()
    {
        var context = await _configurationFileService.GetContext(ContextCheckParams.Instance);

        // Each call gets a new client, so the base address and header set below apply to this
        // registry object only.
        var client = _httpClientFactory.CreateClient();
        client.BaseAddress = new Uri(context.Instance.Server!);
        // Every request through this client then carries "Bearer <token>", which the tests assert
        // on each captured request.
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", context.Credential.Token);

        return new DefaultRegistryApiHttpService(client);
    }
}
