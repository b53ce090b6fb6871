using Docker.Registry.DotNet.Registry;

namespace Ixtalor.Ctl.Services;

/// <summary>
/// Builds clients for the Release Hub's and the instance's container registries; creation is
/// asynchronous.
/// </summary>
public interface IDockerRegistry
{
    Task<IRegistryClient> CreateReleaseHubClient();

    Task<IRegistryClient> CreateInstanceClient();
}
