/*
 * Base for named config entries; Name is written double-quoted in YAML.
 */
using YamlDotNet.Serialization;

namespace Ixtalor.Ctl.ConfigurationFile;

public abstract class ConfigurationMember
{
    [YamlMember(ScalarStyle = YamlDotNet.Core.ScalarStyle.DoubleQuoted)]
    public string? Name { get; set; }
}
