/*
 * Lists the ways a container registry is authenticated: none, basic, or token.
 */
namespace Ixtalor.Ctl.Models;

public enum DockerRegistryAuthTypes
{
    None,
    BasicAuth,
    Token
}
