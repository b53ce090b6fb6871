namespace Ixtalor.Ctl.Models;

/// <summary>
/// The DockerRegistry section of the instance's KubeOptions service; BasicAuthToken is base64 of
/// "user:password", and empty means anonymous access.
/// </summary>
public class DockerRegistryOptions
{
    public string? Address { get; set; }

    public string? BasicAuthToken { get; set; }
}
