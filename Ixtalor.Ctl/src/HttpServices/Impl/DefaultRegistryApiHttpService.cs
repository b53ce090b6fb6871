/*
 * Exposes each registry REST endpoint as one method that builds a path relative to the fixed API
 * prefix and passes it to the shared Send helper. Send turns an optional body into JSON, sends it
 * through the injected client and reads the reply back as the requested type. The base address and
 * authorization header come from the client as the caller set it up; DefaultRegistryFactory does
 * this before building an instance. Names placed in path segments go through Escape, while numeric
 * ids, enums and booleans are interpolated as they are. Only GetService turns a 404 into null; any
 * other failure status throws ResponseException.
 */
using System.Net;
using System.Text;
using Ixtalor.Core.HttpClientExtensions.Exceptions;
using Ixtalor.Core.Models.MicroserviceRegistry;
using Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.ExecDb;
using Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Microservices;
using Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Products;
using Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.RegistryStatuses;
using Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.ServiceCommands;
using Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Services;
using Ixtalor.Ctl.ServiceModels;
using Newtonsoft.Json;

namespace Ixtalor.Ctl.HttpServices.Impl;

/// <summary>
/// Default implementation of the <see cref="IRegistryApiHttpService"/>: each member is one call to
/// the registry's REST API through an HttpClient whose base address and Bearer token are set. An
/// answer other than success throws <see cref="ResponseException"/>.
/// </summary>
public class DefaultRegistryApiHttpService : IRegistryApiHttpService
{
    private const string Api = "api/public/registry/v1/";

    private readonly HttpClient _httpClient;

    public DefaultRegistryApiHttpService(HttpClient httpClient)
    {
        _httpClient = httpClient;
    }

    public Task<ServiceCommandResultViewModel> ExecuteCommand(long serviceId, ServiceCommandPostViewModel model)
        => Send<ServiceCommandResultViewModel>(HttpMethod.Post, $"services/{serviceId}/commands", model);

    public Task<RegStatusViewModel> GetStatus()
        => Send<RegStatusViewModel>(HttpMethod.Get, "status");

    public Task<InstanceVersionViewModel> GetInstanceVersion()
        => Send<InstanceVersionViewModel>(HttpMethod.Get, "version");

    /// <summary>
    /// The enum and the bool are written with their default ToString, so the query looks like
    /// skipK8s=True or skipK8s=False, and the merge type appears as the member's name.
    /// </summary>
    public Task<MicroserviceResultViewModel> ApplyMicroservice(K8sMergeTypes k8SMergeType, MicroservicePostViewModel microservice, bool skipK8s)
        => Send<MicroserviceResultViewModel>(HttpMethod.Post, $"microservices?k8sMergeType={k8SMergeType}&skipK8s={skipK8s}", microservice);

    public Task<MicroserviceResultViewModel> DeleteMicroservice(string microserviceName)
        => Send<MicroserviceResultViewModel>(HttpMethod.Delete, $"microservices/{Escape(microserviceName)}");

    /// <summary>
    /// Unlike the overload above, this one addresses the microservice under its module and passes
    /// skipK8s.
    /// </summary>
    public Task<MicroserviceResultViewModel> DeleteMicroservice(string moduleName, string microserviceName, bool skipK8S)
        => Send<MicroserviceResultViewModel>(HttpMethod.Delete, $"modules/{Escape(moduleName)}/microservices/{Escape(microserviceName)}?skipK8s={skipK8S}");

    public Task<IEnumerable<MicroservicePreviewViewModel>> FilterMicroservices(MicroserviceFilterViewModel filter)
        => Send<IEnumerable<MicroservicePreviewViewModel>>(HttpMethod.Post, "microservices/filter", filter);

    public Task<IEnumerable<MicroservicePreviewViewModel>> GetMicroservices()
        => Send<IEnumerable<MicroservicePreviewViewModel>>(HttpMethod.Get, "microservices");

    public Task<MicroserviceViewModel> GetMicroservices(string name)
        => Send<MicroserviceViewModel>(HttpMethod.Get, $"microservices/{Escape(name)}");

    /// <summary>
    /// The replica count travels as a path segment rather than a body, so this PUT sends no
    /// content.
    /// </summary>
    public Task<MicroserviceResultViewModel> ChangeMicroserviceReplicas(int microserviceId, int count)
        => Send<MicroserviceResultViewModel>(HttpMethod.Put, $"microservices/{microserviceId}/replicas/{count}");

    public Task<ModuleManifest> UpdateModule(string product, ModuleManifest manifest)
        => Send<ModuleManifest>(HttpMethod.Put, $"products/{Escape(product)}/modules", manifest);

    /// <summary>
    /// The PATCH body carries only Version, built here from the string argument.
    /// </summary>
    public Task<ProductViewModel> UpdateProductVersion(string product, string version)
        => Send<ProductViewModel>(HttpMethod.Patch, $"products/{Escape(product)}", new ProductPatchViewModel { Version = version });

    public Task<IEnumerable<ServicePreviewViewModel>> GetServices(bool includeStatus = true)
        => Send<IEnumerable<ServicePreviewViewModel>>(HttpMethod.Get, $"services?includeStatus={includeStatus}");

    public Task<IEnumerable<ServicePreviewViewModel>> FilterServices(ServiceFilterViewModel filter, bool includeStatus = true)
        => Send<IEnumerable<ServicePreviewViewModel>>(HttpMethod.Post, $"services/filter?includeStatus={includeStatus}", filter);

    /// <summary>
    /// Null when the registry has no service of that name.
    /// </summary>
    public Task<ServiceViewModel> GetService(string name, bool includeStatus = true)
        => Send<ServiceViewModel>(HttpMethod.Get, $"services/{Escape(name)}?includeStatus={includeStatus}", nullOnNotFound: true);

    public Task<ServiceViewModel> UpdateService(long id, ServicePutViewModel service)
        => Send<ServiceViewModel>(HttpMethod.Put, $"services/{id}", service);

    public Task<ServiceViewModel> CreateService(ServicePostViewModel service)
        => Send<ServiceViewModel>(HttpMethod.Post, "services", service);

    public Task<ProductManifest> UpdateProduct(string product, ProductManifest manifest)
        => Send<ProductManifest>(HttpMethod.Put, $"products/{Escape(product)}", manifest);

    public Task<IEnumerable<ProductViewModel>> GetProducts()
        => Send<IEnumerable<ProductViewModel>>(HttpMethod.Get, "products");

    public Task<ProductViewModel> GetProduct(string name)
        => Send<ProductViewModel>(HttpMethod.Get, $"products/{Escape(name)}");

    /// <summary>
    /// A POST with no body: Send attaches no content and so no Content-Type header.
    /// </summary>
    public Task<ModuleViewModel> CreateModule(string module, string product)
        => Send<ModuleViewModel>(HttpMethod.Post, $"products/{Escape(product)}/modules/{Escape(module)}");

    public Task<IEnumerable<ParameterViewModel>> GetParameters(long microserviceId)
        => Send<IEnumerable<ParameterViewModel>>(HttpMethod.Get, $"microservices/{microserviceId}/parameters");

    public Task<ParameterViewModel> UpdateParameter(long microserviceId, ParameterPutViewModel parameter)
        => Send<ParameterViewModel>(HttpMethod.Put, $"microservices/{microserviceId}/parameters", parameter);

    /// <summary>
    /// The query text is sent inside the JSON body, not in the URL, so it needs no escaping.
    /// </summary>
    public Task<ExecDbViewModel> UpdateRegistryDb(string query)
        => Send<ExecDbViewModel>(HttpMethod.Post, "db/exec", new ExecDbPostViewModel { Query = query });

    /// <summary>
    /// EscapeDataString percent-encodes reserved characters including '/', so a name such as "a/b"
    /// becomes "a%2Fb" and stays one path segment; a null name throws ArgumentNullException before
    /// any request is made.
    /// </summary>
    private static string Escape(string value) => Uri.EscapeDataString(value);

    /// <summary>
    /// Sends the body as JSON and reads the answer as <typeparamref name="TResult"/>.
    /// </summary>
    private async Task<TResult> Send<TResult>(HttpMethod method, string path, object? body = null, bool nullOnNotFound = false)
    {
        // The request and the response below are both disposed when Send returns.
        using var request = new HttpRequestMessage(method, Api + path);
        // GET and DELETE calls, and the bodyless POST and PUT calls, pass no body and get no
        // content.
        if (body is not null)
        {
            request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        }

        using var response = await _httpClient.SendAsync(request);
        // The body is read before the status is checked so that a failure can carry the server's
        // text in the exception.
        var content = await response.Content.ReadAsStringAsync();
        // A 404 gives null only when the caller asked for it; for every other method a 404 falls
        // through to the exception below.
        if (nullOnNotFound && response.StatusCode == HttpStatusCode.NotFound)
        {
            // For the reference-type view models this is null; the '!' only silences the nullable
            // warning.
            return default!;
        }

        if (!response.IsSuccessStatusCode)
        {
            throw new ResponseException(response.StatusCode, content);
        }

        // A JSON body of "null" also produces null here, despite the '!'.
        return JsonConvert.DeserializeObject<TResult>(content)!;
    }
}
