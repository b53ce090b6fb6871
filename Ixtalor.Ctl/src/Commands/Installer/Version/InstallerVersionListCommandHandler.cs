/*
 * Asks the release hub for the list of installer releases and prints each release's version and
 * status as a plain table. Handle gets a client from the injected factory, sets its base address
 * to the configured hub, adds the token as a bearer header, and then posts the filter request. A
 * non-success status becomes an InstallerException that carries the status code and the response
 * body. CreateHttpClient picks either the factory's default client or a named client registered
 * under an AppConstants name.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

using System.Net.Http.Json;

using Ixtalor.Ctl.Configuration;
using Ixtalor.Ctl.Exceptions;
using Ixtalor.Ctl.Models;
using Ixtalor.Ctl.Services.Impl;
using Ixtalor.ReleaseHub.Models.Api.Public.v1.Releases;

namespace Ixtalor.Ctl.Commands.Installer.Version
{
    /// <summary>
    /// The list installer versions command handler.
    /// </summary>
    public class InstallerVersionListCommandHandler : ICommandHandler<InstallerVersionListCommand.CommandOptions>
    {
        private readonly IOutputFormatter _output;
        private readonly IHttpClientFactory _httpClientFactory;
        /// <summary>
        /// The same options serve the request body and the response, so property names are
        /// camelCase both ways and enum values such as Status are read and written by name, not by
        /// number.
        /// </summary>
        private readonly JsonSerializerOptions _jsonOptions = new()
        {
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            Converters =
            {
                new JsonStringEnumConverter()
            }
        };

        /// <summary>
        /// Creates the instance of the <see cref="InstallerVersionListCommandHandler" />.
        /// </summary>
        public InstallerVersionListCommandHandler(
            IHttpClientFactory httpClientFactory,
            IOutputFormatter output)
        {
            _httpClientFactory = httpClientFactory;
            _output = output;
        }

        /// <summary>
        /// Handler of the versions list command.
        /// </summary>
        public async Task Handle(InstallerVersionListCommand.CommandOptions options, CancellationToken cancellationToken)
        {
            // Passing false gives the factory's default, unnamed client.
            var client = CreateHttpClient(false);
            // Once the base address is set, the relative filter path below resolves against the
            // hub address.
            client.BaseAddress = new Uri(options.ReleaseHub!);
            client.DefaultRequestHeaders.Add("Authorization", $"Bearer {options.Token}");
            string url = "api/public/hub/v1/releases/installer/filter";

            // The anonymous object is sent as {"includePreRelease": true} or {"includePreRelease":
            // false}, following the --alpha flag.
            var response = await client.PostAsJsonAsync(url, new { includePreRelease = options.Alpha }, _jsonOptions, cancellationToken);
            if (response.IsSuccessStatusCode == false)
            {
                var errorResponse = await response.Content.ReadAsStringAsync();
                throw new InstallerException($"List installer version request " +
                    $"returns status code {response.StatusCode} with response: {errorResponse}");
            }

            // A body that is the JSON literal null falls back to an empty sequence, so the table
            // writer never gets null.
            var releases = JsonSerializer.Deserialize<IEnumerable<ReleaseListViewModel>>(await response.Content.ReadAsStringAsync(), _jsonOptions) ?? Enumerable.Empty<ReleaseListViewModel>();
            _output
                .Formatter(OutputFormats.plain)
                .WriteTable(releases, new string[] { "Version", "Status" }, x => x.Version, x => x.Status);
        }

        /// <summary>
        /// With true, the client comes from the named registration given by AppConstants; with
        /// false, the default client is used.
        /// </summary>
        private HttpClient CreateHttpClient(bool skipSslVerify)
        {
            if (skipSslVerify == false)
                return _httpClientFactory.CreateClient();

            return _httpClientFactory.CreateClient(AppConstants.DisableSslVertification);
        }
    }
}
