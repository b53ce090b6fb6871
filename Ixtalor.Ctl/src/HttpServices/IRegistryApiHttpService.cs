/*
 * Declares the asynchronous operations a caller uses for services, microservices, products,
 * modules, parameters, status and a database query. Each one returns a Task of a view model,
 * manifest or collection, so callers await every result. The interface fixes only the argument and
 * result types, and the overloaded names are told apart by their argument lists.
 */
using Ixtalor.Core.Models.MicroserviceRegistry;
using Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Microservices;
using Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Products;
using Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.RegistryStatuses;
using Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.ServiceCommands;
using Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Services;
using Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.ExecDb;
using Ixtalor.Ctl.ServiceModels;

namespace Ixtalor.Ctl.HttpServices;

/// <summary>
/// Callers depend on this interface rather than a concrete class, so any implementation with these
/// signatures can be supplied.
/// </summary>
public interface IRegistryApiHttpService
{
    Task<ServiceCommandResultViewModel> ExecuteCommand(long serviceId, ServiceCommandPostViewModel model);
    Task<RegStatusViewModel> GetStatus();
    Task<InstanceVersionViewModel> GetInstanceVersion();
    /// <summary>
    /// The merge type and skipK8s flag have no defaults, so every caller must pass both alongside
    /// the microservice payload.
    /// </summary>
    Task<MicroserviceResultViewModel> ApplyMicroservice(K8sMergeTypes k8SMergeType, MicroservicePostViewModel microservice,
        bool skipK8s);
    Task<MicroserviceResultViewModel> DeleteMicroservice(string microserviceName);
    /// <summary>
    /// This overload of the single-name delete also takes a module name and the skip flag, and the
    /// compiler picks it by its three arguments.
    /// </summary>
    Task<MicroserviceResultViewModel> DeleteMicroservice(string moduleName, string microserviceName,
        bool skipK8S);
    Task<IEnumerable<MicroservicePreviewViewModel>> FilterMicroservices(MicroserviceFilterViewModel filter);
    Task<IEnumerable<MicroservicePreviewViewModel>> GetMicroservices();
    
    /// <summary>
    /// The string argument selects this overload over the parameterless list call, and it returns
    /// one full view model rather than previews.
    /// </summary>
    Task<MicroserviceViewModel> GetMicroservices(string name);
    Task<MicroserviceResultViewModel> ChangeMicroserviceReplicas(int microserviceId, int count);
    
    /// <summary>
    /// Takes and returns the same manifest type, keyed by a product name string.
    /// </summary>
    Task<ModuleManifest> UpdateModule(string product, ModuleManifest manifest);
    Task<ProductViewModel> UpdateProductVersion(string product, string version);
    /// <summary>
    /// includeStatus defaults to true here and in the two service lookups below, so a call that
    /// omits it passes true.
    /// </summary>
    Task<IEnumerable<ServicePreviewViewModel>> GetServices(bool includeStatus = true);
    Task<IEnumerable<ServicePreviewViewModel>> FilterServices(
        ServiceFilterViewModel filter, bool includeStatus = true);
    Task<ServiceViewModel> GetService(string name, bool includeStatus = true);
    Task<ServiceViewModel> UpdateService(long id, ServicePutViewModel service);
    Task<ServiceViewModel> CreateService(ServicePostViewModel service);
    
    Task<ProductManifest> UpdateProduct(string product, ProductManifest manifest);
    Task<IEnumerable<ProductViewModel>> GetProducts();
    Task<ProductViewModel> GetProduct(string name);
    
    Task<ModuleViewModel> CreateModule(string module, string product);
    
    Task<IEnumerable<ParameterViewModel>> GetParameters(long microserviceId);
    Task<ParameterViewModel> UpdateParameter(long microserviceId, ParameterPutViewModel parameter);
    
    /// <summary>
    /// The query is passed as a plain string and the result comes back as an ExecDbViewModel.
    /// </summary>
    Task<ExecDbViewModel> UpdateRegistryDb(string query);
}
