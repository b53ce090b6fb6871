/*
 * Root of the YAML configuration file: named contexts, credentials, instances and release hubs,
 * plus the name of the current context. GetCurrentConfiguration resolves the current context by
 * name and joins its referenced instance, credential and release hub into one Context.
 */
using Ixtalor.Ctl.ConfigurationFile.ConfigurationMembers;
using YamlDotNet.Serialization;

namespace Ixtalor.Ctl.ConfigurationFile;

public class AppConfiguration
{
    public HashSet<ContextRoot>? Contexts { get; set; } = new HashSet<ContextRoot>();

    [YamlMember(ScalarStyle = YamlDotNet.Core.ScalarStyle.DoubleQuoted)]
    public string? CurrentContext { get; set; }

    public HashSet<Credential>? Credentials { get; set; } = new HashSet<Credential>();

    public HashSet<Instance>? Instances { get; set; } = new HashSet<Instance>();

    public HashSet<ReleaseHubInstance>? ReleaseHubs { get; set; } = new HashSet<ReleaseHubInstance>();

    /// <summary>
    /// Returns null on an empty current name, an unknown context, or any reference that matches no
    /// entry by name.
    /// </summary>
    public Context? GetCurrentConfiguration()
    {
        if (string.IsNullOrEmpty(CurrentContext))
        {
            return null;
        }

        // With duplicate names, whichever entry the set enumerates first wins.
        var contextMember = Contexts?.FirstOrDefault(x => x.Name == CurrentContext);
        if (contextMember == null)
        {
            return null;
        }

        var instance = Instances?.FirstOrDefault(x => x.Name == contextMember.Context.Instance);
        var credential = Credentials?.FirstOrDefault(x => x.Name == contextMember.Context.Credential);
        var releaseHub = ReleaseHubs?.FirstOrDefault(x => x.Name == contextMember.Context.ReleaseHub);

        if (instance == null || credential == null || releaseHub == null)
        {
            return null;
        }

        return new Context(CurrentContext, instance, credential, releaseHub)
        {
            CurrentReleaseVersion = contextMember.Context.CurrentReleaseVersion
        };
    }
}
