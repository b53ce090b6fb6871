/*
 * Stored form of a context: names of its credential, instance and release hub, looked up when
 * resolving, plus its release version.
 */
using YamlDotNet.Serialization;

namespace Ixtalor.Ctl.ConfigurationFile.ConfigurationMembers;

public class ContextConfigurationMember
{
    [YamlMember(ScalarStyle = YamlDotNet.Core.ScalarStyle.DoubleQuoted)]
    public string Credential { get; set; } = null!;

    [YamlMember(ScalarStyle = YamlDotNet.Core.ScalarStyle.DoubleQuoted)]
    public string Instance { get; set; } = null!;

    [YamlMember(ScalarStyle = YamlDotNet.Core.ScalarStyle.DoubleQuoted)]
    public string ReleaseHub { get; set; } = null!;

    /// <summary>
    /// Stays null when absent from the file; ToString then prints it as empty.
    /// </summary>
    public ReleaseVersion CurrentReleaseVersion { get; set; }

    public override string ToString()
    {
        return $"Credential: {Credential}; Instance: {Instance}; " +
            $"ReleaseHub: {ReleaseHub}; CurrentReleaseVersion: {CurrentReleaseVersion}";
    }
}
