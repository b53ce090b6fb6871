/*
 * Sends a fixed bearer token with Docker registry requests. Both AuthenticateAsync overloads set
 * the same Authorization header from the token given at construction and finish without awaiting
 * anything.
 */
using Docker.Registry.DotNet.Authentication;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Ixtalor.Ctl.Services
{
    public class CustomBearerTokenAuthenticationProvider : AuthenticationProvider
    {
        private readonly string _token;
        
        private const string Scheme = "Bearer";
    
        public CustomBearerTokenAuthenticationProvider(string token)
        {
            _token = token;
        }

        public override Task AuthenticateAsync(HttpRequestMessage request)
        {
            request.Headers.Authorization = new AuthenticationHeaderValue(Scheme, _token);
            return Task.CompletedTask;
        }

        /// <summary>
        /// This overload receives the registry's response, ignores it, and sends the same token
        /// again, so a challenge never leads to a new token.
        /// </summary>
        public override Task AuthenticateAsync(HttpRequestMessage request, HttpResponseMessage response)
        {
            request.Headers.Authorization = new AuthenticationHeaderValue(Scheme, _token);
            return Task.CompletedTask;
        }
    }
}
