/*
 * Named context entry wrapping its stored references; ToString prints the name then the
 * references.
 */
namespace Ixtalor.Ctl.ConfigurationFile.ConfigurationMembers;

public class ContextRoot : ConfigurationMember
{
    public ContextConfigurationMember Context { get; set; } = new ContextConfigurationMember();

    public override string ToString()
    {
        return $"Name: {Name}; {Context}";
    }
}
