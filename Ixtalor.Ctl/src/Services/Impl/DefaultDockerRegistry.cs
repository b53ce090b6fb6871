/*
 * Builds Docker registry clients for two targets. The release hub client takes its registry
 * address and token from the configured context. The instance client reads its address and
 * credentials from a service entry fetched through the registry API service. The constructor
 * blocks on both async lookups, so a failure in either one surfaces when the object is built. Only
 * the release hub client is pinged before it is returned.
 */
using Docker.Registry.DotNet;
using Docker.Registry.DotNet.Authentication;
using Docker.Registry.DotNet.Registry;
using Ixtalor.Ctl.Configuration;
using Ixtalor.Ctl.ConfigurationFile.ConfigurationMembers;
using Ixtalor.Ctl.Exceptions;
using Ixtalor.Ctl.Extensions;
using Ixtalor.Ctl.HttpServices;
using Ixtalor.Ctl.Models;
using System;
using System.Text;
using System.Threading.Tasks;

namespace Ixtalor.Ctl.Services.Impl
{
    public class DefaultDockerRegistry : IDockerRegistry
    {
        private readonly Context? _context;
        
        private readonly IRegistryApiHttpService _msRegistry;
        
        public DefaultDockerRegistry(
            IConfigurationFileService configurationFileService,
            IRegistryFactory registryFactory)
        {
            _msRegistry = registryFactory.CreateRegistryApi().GetAwaiter().GetResult();
            _context = configurationFileService.GetContext(Extensions.ContextCheckParams.Instance, Extensions.ContextCheckParams.ReleaseHub).GetAwaiter().GetResult();
        }
        
        public async Task<IRegistryClient> CreateReleaseHubClient()
        {
            RegistryClientConfiguration configuration = new RegistryClientConfiguration(_context.ReleaseHub.DockerRegistry, default(TimeSpan));

            IRegistryClient client = configuration.CreateClient(new CustomBearerTokenAuthenticationProvider(_context.ReleaseHub.Token));

            // The ping checks the address and token before the client is handed out. If it fails,
            // the client is disposed so the caller never receives a broken one, and the original
            // exception is rethrown.
            try
            {
                await client.System.PingAsync();
            }
            catch
            {
                client.Dispose();
                throw;
            }

            return client;
        }
        
        public async Task<IRegistryClient> CreateInstanceClient()
        {
            var service = await _msRegistry.GetService(AppConstants.K8sOptions.K8sOptionsServiceName, true);

            if (service is not null && service.JsonConfig is not null)
            {
                // Reads the DockerRegistry object from the service's JSON config. A missing token
                // yields null, which leads to the configuration error below.
                var dockerRegistryOptions = service.JsonConfig.SelectToken(".DockerRegistry")?.ToObject<DockerRegistryOptions>();

                if (dockerRegistryOptions is not null && !string.IsNullOrEmpty(dockerRegistryOptions?.Address))
                {
                    RegistryClientConfiguration configuration = new RegistryClientConfiguration(dockerRegistryOptions.Address, default(TimeSpan));

                    if (!string.IsNullOrEmpty(dockerRegistryOptions.BasicAuthToken))
                    {
                        // The token holds base64-encoded user:password text. Malformed base64
                        // throws FormatException here, not ReleaseUpdateException.
                        byte[] data = Convert.FromBase64String(dockerRegistryOptions.BasicAuthToken);
                        // Split on the first colon only, so the password may hold ':'.
                        string[] authData = Encoding.UTF8.GetString(data).Split(':', 2);

                        // Decoded text "ci:pa:ss" gives "ci" and "pa:ss". Text with no colon
                        // yields one element and is rejected.
                        if (authData.Length == 2)
                        {
                            return configuration.CreateClient(new BasicAuthenticationProvider(authData[0], authData[1]));
                        }
                        else
                        {
                            throw new ReleaseUpdateException($"The value from the IXTALOR Instance Microservice Registry is not recognized as docker repository basic auth token string.");
                        }
                    }

                    // Without a token, the client is created with no authentication provider.
                    return configuration.CreateClient();
                }

                // The service exists but has no DockerRegistry section with a non-empty Address.
                throw new ReleaseUpdateException($"To be able to pull images to IXTALOR instance the KubeOptions configuration must be specified under the `seltalia registry set service`." +
                    $"The `\"DockerRegistry\": {{ \"Address\": \"\", \"BasicAuthToken\": \"\" }}` must be added.");
            }

            // Reached when the service lookup returned null or the service has no JSON config.
            throw new ReleaseUpdateException($"To be able to pull images to IXTALOR instance the KubeOptions configuration must be specified under the `seltalia registry set service KubeOptions`.");
        }
    }
}
