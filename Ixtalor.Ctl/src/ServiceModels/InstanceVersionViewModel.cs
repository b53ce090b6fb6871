namespace Ixtalor.Ctl.ServiceModels;

/// <summary>
/// The instance version answer of the microservice registry.
/// </summary>
public class InstanceVersionViewModel
{
}
