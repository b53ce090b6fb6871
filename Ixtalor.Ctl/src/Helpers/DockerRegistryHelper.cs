/*
 * Builds a Docker registry client and chooses its authentication from AuthType. BasicAuth uses a
 * base64 "user:password" token, and Token uses password OAuth with TokenAuth's user and password.
 * Any other value gets a client with no auth provider. Missing or malformed credentials throw
 * ReleaseUpdateException before a client is created.
 */
using Docker.Registry.DotNet;
using Docker.Registry.DotNet.Authentication;
using Ixtalor.Ctl.Exceptions;
using Ixtalor.Ctl.Models;

namespace Ixtalor.Ctl.Helpers
{
    internal class DockerRegistryHelper
    {
        public static DockerRegistryClient CreateClient(DockerRegistryOptions options)
        {
            var registryConfig = new RegistryClientConfiguration(options.Address);

            // Every branch builds from the same RegistryClientConfiguration for options.Address,
            // and the options are also passed on to the client.
            return options.AuthType switch
            {
                DockerRegistryAuthTypes.BasicAuth => CreateBasicAuthClient(registryConfig, options),
                DockerRegistryAuthTypes.Token => CreateTokenAuthClient(registryConfig, options),
                _ => new DockerRegistryClient(registryConfig.CreateClient(options.Address), options)
            };
        }

        private static DockerRegistryClient CreateBasicAuthClient(RegistryClientConfiguration configuration, DockerRegistryOptions options)
        {
            var token = options.BasicAuthToken;

            if (string.IsNullOrEmpty(token))
            {
                throw new ReleaseUpdateException("The \"BasicAuthToken\" must be specified to use BasicAuth authorization on Docker Registry.");
            }

            string[] splittedUserData;

            // Invalid base64 and the missing-colon case both end in the catch. The
            // ReleaseUpdateException thrown inside the try is caught there too and rethrown with
            // its own message appended as details.
            try
            {
                byte[] data = Convert.FromBase64String(token!);
                // The decoded bytes are read as UTF-8 text. For example, text "ci:pa:ss" splits
                // into user "ci" and password "pa:ss".
                var source = System.Text.Encoding.UTF8.GetString(data);

                splittedUserData = source.Split(':', 2);

                // Split on the first colon only, so the password may hold ':'; a token without a
                // colon is rejected.
                if (splittedUserData.Length != 2)
                {
                    throw new ReleaseUpdateException("The value from \"BasicAuthToken\" is not recognized as Docker Registry BasicAuth token string.");
                }
            }
            catch (Exception e)
            {
                throw new ReleaseUpdateException("The value from \"BasicAuthToken\" is not recognized as Docker Registry BasicAuth token string. Details: " + e.Message);
            }

            // Index 0 is the user name and index 1 is the password; the length check guarantees
            // both exist.
            var authProvider = new BasicAuthenticationProvider(splittedUserData[0], splittedUserData[1]);

            return new DockerRegistryClient(configuration.CreateClient(authProvider), options);
        }

        private static DockerRegistryClient CreateTokenAuthClient(RegistryClientConfiguration configuration, DockerRegistryOptions options)
        {
            if (string.IsNullOrEmpty(options.TokenAuth?.User) || string.IsNullOrEmpty(options.TokenAuth?.Password))
            {
                throw new ReleaseUpdateException("The TokenAuth.User and TokenAuth.Password must be specified to use Token authorization on Docker Registry.");
            }

            // TokenAuth is known to be non-null here because the check above rejects a null or
            // empty user or password.
            var authProvider = new PasswordOAuthAuthenticationProvider(options.Address, options.TokenAuth.User, options.TokenAuth.Password);

            return new DockerRegistryClient(configuration.CreateClient(authProvider), options);
        }
    }
}
