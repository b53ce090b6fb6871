/*
 * Connection settings: endpoint list, auth, key prefix and a proxy flag.
 */
namespace Ixtalor.Ctl.Configuration;

public class RedisOptions
{
    public IEnumerable<EndPoint> EndPoints { get; set; } = Enumerable.Empty<EndPoint>();

    public string? Auth { get; set; }

    public string? KeyPrefix { get; set; }
    public bool UseTwemproxy { get; set; }
}

public class EndPoint
{
    /// <summary>
    /// 6379 is the standard Redis port, used when no port is configured.
    /// </summary>
    public const int DefaultPort = 6379;

    public string? Host { get; set; }

    public int Port { get; set; } = DefaultPort;
}
