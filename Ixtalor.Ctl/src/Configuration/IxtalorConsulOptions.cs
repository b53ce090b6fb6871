/*
 * Settings holding an address, a token and a root folder, all optional strings.
 */
namespace Ixtalor.Ctl.Configuration;

public class IxtalorConsulOptions
{
    public string? Address { get; set; }
    public string? Token { get; set; }
    public string? RootFolder { get; set; }
}
