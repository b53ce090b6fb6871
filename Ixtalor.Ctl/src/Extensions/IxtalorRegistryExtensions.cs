/*
 * Checks that the IXTALOR registry can serve requests, and converts namespace names to environment
 * names.
 */
using Ixtalor.Core.HttpClientExtensions.Exceptions;
using Ixtalor.Core.Models.MicroserviceRegistry;
using Ixtalor.Ctl.Exceptions;
using Ixtalor.Ctl.HttpServices;

namespace Ixtalor.Ctl.Extensions
{
    public static class IxtalorRegistryExtensions
    {
        public static async Task<Core.Models.MicroserviceRegistry.Api.Public.v1.RegistryStatuses.RegStatusViewModel> CheckRegistryOnline(
            this IRegistryApiHttpService registry)
        {
            try
            {
                var status = await registry.GetStatus();
                // Error and Drain statuses are reported the same way as an unreachable registry.
                if (status.Status is RegStatuses.Error or RegStatuses.Drain)
                    throw new RegistryNotRespondingException($"The IXTALOR Instance is not responding.");
                return status;
            }
            catch (ResponseException ex)
            {
                throw new RegistryNotRespondingException($"The IXTALOR Instance is not responding. Details: {ex.Message}");
            }
        }

        public static string NsToDotnetEnvironment(this string @namespace)
        {
            // Upper-cases the first character, so "production" gives "Production"; the namespace
            // must be non-empty.
            return @namespace[0].ToString().ToUpper() + @namespace[1..];
        }
    }
}
