/*
 * Declares one method that hands out a StackExchange.Redis connection multiplexer.
 */
using Ixtalor.Ctl.HttpServices;
using Ixtalor.Ctl.Models;
using Newtonsoft.Json;
using StackExchange.Redis;

namespace Ixtalor.Ctl.Services
{
    public interface IRedisConnectionFactory
    {
        IConnectionMultiplexer GetConnection();
    }
}
