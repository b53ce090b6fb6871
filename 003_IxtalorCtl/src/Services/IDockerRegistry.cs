using Ixtalor.Ctl.Models;

namespace Ixtalor.Ctl.Services;

/// <summary>
/// Builds a client for the configured container registry; creation is asynchronous.
/// </summary>
public interface IDockerRegistry
{
    Task<DockerRegistryClient> CreateClient();
}
