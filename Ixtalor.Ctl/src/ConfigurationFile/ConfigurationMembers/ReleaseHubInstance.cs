/*
 * Named release hub entry with server, registry and token.
 */
using System.ComponentModel;
using YamlDotNet.Serialization;

namespace Ixtalor.Ctl.ConfigurationFile.ConfigurationMembers;

public class ReleaseHubInstance : ConfigurationMember
{
    /// <summary>
    /// The DefaultValue attribute repeats the initializer so the declared default and the actual
    /// default agree.
    /// </summary>
    [DefaultValue("https://release-hub.vendor.example")]
    [YamlMember(ScalarStyle = YamlDotNet.Core.ScalarStyle.DoubleQuoted)]
    public string Server { get; set; } = "https://release-hub.vendor.example";

    [DefaultValue("https://registry.vendor.example")]
    [YamlMember(ScalarStyle = YamlDotNet.Core.ScalarStyle.DoubleQuoted)]
    public string DockerRegistry { get; set; } = "https://registry.vendor.example";

    [YamlMember(ScalarStyle = YamlDotNet.Core.ScalarStyle.DoubleQuoted)]
    public string? Token { get; set; }

    /// <summary>
    /// Name is not printed; the token appears in plain text.
    /// </summary>
    public override string ToString()
    {
        return $"Server: {Server}; Token: {Token}; DockerRegistry: {DockerRegistry}";
    }
}
