/*
 * Named credential entry holding a token; ToString includes the token in plain text.
 */
using YamlDotNet.Serialization;

namespace Ixtalor.Ctl.ConfigurationFile.ConfigurationMembers;

public class Credential : ConfigurationMember
{
    [YamlMember(ScalarStyle = YamlDotNet.Core.ScalarStyle.DoubleQuoted)]
    public string? Token { get; set; }

    public override string ToString()
    {
        return $"Name: {Name}; Token: {Token}";
    }
}
