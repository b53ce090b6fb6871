/*
 * Named instance entry holding a server string; ToString prints only the server, not the name.
 */
using YamlDotNet.Serialization;

namespace Ixtalor.Ctl.ConfigurationFile.ConfigurationMembers;

public class Instance : ConfigurationMember
{
    [YamlMember(ScalarStyle = YamlDotNet.Core.ScalarStyle.DoubleQuoted)]
    public string? Server { get; set; }

    public override string ToString()
    {
        return $"Server: {Server}";
    }
}
