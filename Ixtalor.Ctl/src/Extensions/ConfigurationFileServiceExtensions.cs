/*
 * Loads the client configuration, takes its current context and makes sure that the sections the
 * caller asks for are filled in before returning that context. Each gap throws
 * BadConfigurationException, whose message names the command that sets the missing value. Checks
 * run in a fixed order: configuration, context, instance, release hub, then current version. Only
 * the first failure is reported.
 */
using Ixtalor.Ctl.ConfigurationFile.ConfigurationMembers;
using Ixtalor.Ctl.Exceptions;
using Ixtalor.Ctl.Services;

namespace Ixtalor.Ctl.Extensions
{
    public static class ConfigurationFileServiceExtensions
    {
        /// <summary>
        /// An empty checkParams checks only that a configuration and a current context exist.
        /// Repeated flags change nothing because each check only tests membership.
        /// </summary>
        public static async Task<Context> GetContext(this IConfigurationFileService configService, params ContextCheckParams[] checkParams)
        {
            var configuration = await configService.Get();
            if (configuration is null)
            {
                throw new BadConfigurationException("The client configuration is not set. Use \"seltalia config\" commands.");
            }

            var context = configuration.GetCurrentConfiguration();
            if (context is null)
            {
                throw new BadConfigurationException("The configuration context is not set. Use \"seltalia config\" commands.");
            }

            if (checkParams.Contains(ContextCheckParams.Instance))
            {
                if (string.IsNullOrEmpty(context.Instance?.Server))
                {
                    throw new BadConfigurationException("The IXTALOR instance server address is not set. Use \"seltalia config set instance\" command.");
                }
            }
            
            // The release hub needs a server, a token and a registry address, tested in that
            // order, so the server error hides the other two.
            if (checkParams.Contains(ContextCheckParams.ReleaseHub))
            {
                if (string.IsNullOrEmpty(context.ReleaseHub?.Server))
                {
                    throw new BadConfigurationException("The IXTALOR Release Hub server address is not set. Use \"seltalia config set releasehub\" command.");
                }

                if (string.IsNullOrEmpty(context.ReleaseHub?.Token))
                {
                    throw new BadConfigurationException("The IXTALOR Release Hub server Token is not set. Use \"seltalia config set releasehub\" command.");
                }

                if (string.IsNullOrEmpty(context.ReleaseHub?.DockerRegistry))
                {
                    throw new BadConfigurationException("The IXTALOR Release Hub DockerRegistry address is not set. Use \"seltalia config set releasehub\" command.");
                }
            }

            if (checkParams.Contains(ContextCheckParams.CurrentVersion))
            {
                // The product and the version must both be non-empty, and either one missing
                // throws the same error.
                if (string.IsNullOrEmpty(context.CurrentReleaseVersion?.CurrentProduct) ||
                    string.IsNullOrEmpty(context.CurrentReleaseVersion?.CurrentVersion))
                {
                    throw new BadConfigurationException("The CurrentReleaseVersion is not set. Use \"seltalia release use-version\" command.");
                }                
            }
            
            return context;
        }
    }
}
