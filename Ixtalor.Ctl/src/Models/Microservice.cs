namespace Ixtalor.Ctl.Models;

/// <summary>
/// A microservice of a release: its name, version and the JSON array of its templates.
/// </summary>
public class Microservice
{
    public string Name { get; set; } = null!;

    public string Version { get; set; } = null!;

    public string Template { get; set; } = null!;
}
