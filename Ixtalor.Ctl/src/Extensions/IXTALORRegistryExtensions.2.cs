/*
 * Provides extension helpers for the registry client and for namespace strings. One turns a
 * registry status call into either the status or a RegistryNotRespondingException. The other
 * reshapes a namespace into an ASP.NET Core environment name.
 */
using System;
using System.Threading.Tasks;
using Ixtalor.Core.HttpClientExtensions.Exceptions;
using Ixtalor.Core.Models.MicroserviceRegistry;
using Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.RegistryStatuses;
using Ixtalor.Ctl.Exceptions;
using Ixtalor.Ctl.HttpServices;

namespace Ixtalor.Ctl.Extensions
{
    public static class IXTALORRegistryExtensions
    {
        public static async Task<RegStatusViewModel> CheckRegistryOnline(
            this IRegistryApiHttpService registry)
        {
            try
            {
                var statusResult = await registry.GetStatus();

                switch (statusResult.Status)
                {
                    // Both of these statuses count as not responding; any other status is returned
                    // as is.
                    case RegStatuses.NotConfigured:
                    case RegStatuses.RegistryOnly:
                        throw new RegistryNotRespondingException(
                            $"The IXTALOR Instance is not responding.");
                }

                return statusResult;
            }
            catch (ResponseException ce)
            {
                throw new RegistryNotRespondingException(
                    $"The IXTALOR Instance is not responding. Details: {ce.Message}");
            }
        }

        public static string NsToDotnetEnvironment(this string @namespace)
        {
            // Only the first character is upper-cased, so "production" becomes "Production"; an
            // empty string throws on the index.
            return @namespace[0].ToString().ToUpper() + @namespace.Substring(1);
        }
    }
}
