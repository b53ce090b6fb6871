/*
 * Resolved view of a context, holding the referenced instance, credential and release hub objects
 * rather than their names.
 */
using YamlDotNet.Serialization;

namespace Ixtalor.Ctl.ConfigurationFile.ConfigurationMembers;

public class Context
{
    public Context(string name, Instance instance, Credential credential, ReleaseHubInstance releaseHub)
    {
        Name = name;
        Instance = instance;
        Credential = credential;
        ReleaseHub = releaseHub;
    }

    /// <summary>
    /// Starts as an empty ReleaseVersion; AppConfiguration overwrites it with the stored one.
    /// </summary>
    public ReleaseVersion CurrentReleaseVersion { get; set; } = new ReleaseVersion();

    [YamlMember(ScalarStyle = YamlDotNet.Core.ScalarStyle.DoubleQuoted)]
    public string Name { get; }

    public Instance Instance { get; set; }

    public Credential Credential { get; set; }

    public ReleaseHubInstance ReleaseHub { get; set; }
}
