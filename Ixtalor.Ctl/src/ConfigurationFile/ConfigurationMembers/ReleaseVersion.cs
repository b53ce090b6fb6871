/*
 * Product and version selected for a context, with an optional source directory.
 */
using YamlDotNet.Serialization;

namespace Ixtalor.Ctl.ConfigurationFile.ConfigurationMembers;

public class ReleaseVersion
{
    [YamlMember(ScalarStyle = YamlDotNet.Core.ScalarStyle.DoubleQuoted)]
    public string CurrentVersion { get; set; } = null!;

    [YamlMember(ScalarStyle = YamlDotNet.Core.ScalarStyle.DoubleQuoted)]
    public string CurrentProduct { get; set; } = null!;

    [YamlMember(ScalarStyle = YamlDotNet.Core.ScalarStyle.DoubleQuoted)]
    public string? SourceDir { get; set; }

    public override string ToString()
    {
        // A null SourceDir prints as cloud, e.g. product A, version 1.2 gives "Source: cloud".
        return $"CurrentProduct: {CurrentProduct}; CurrentVersion: {CurrentVersion}; Source: {SourceDir ?? "cloud"}";
    }
}
