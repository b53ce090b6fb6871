/*
 * Creates one shared Redis connection from RedisOptions. The constructor copies the password,
 * proxy mode and endpoints into a client configuration, and the first GetConnection call opens the
 * connection that later calls reuse.
 */
using Ixtalor.Ctl.Configuration;
using StackExchange.Redis;
using System;

namespace Ixtalor.Ctl.Services.Impl
{
    /// <summary>
    /// Default implementation of the <see cref="IRedisConnectionFactory"/>.
    /// </summary>
    public class DefaultRedisConnectionFactory : IRedisConnectionFactory
    {
        public DefaultRedisConnectionFactory(RedisOptions options)
        {
            var configuration = new ConfigurationOptions() 
            { 
                Password = options.Auth, 
                Proxy = options.UseTwemproxy ? Proxy.Twemproxy : Proxy.None,
                SyncTimeout = 10_000,
            };
            foreach (var endpoint in options.EndPoints) 
            {
                configuration.EndPoints.Add(endpoint.Host, endpoint.Port);
            }

            // Lazy defers connecting, so the constructor never touches the network. With the
            // default thread-safe mode, concurrent first calls connect once, and a failed Connect
            // is rethrown on every later call.
            _connection = new Lazy<IConnectionMultiplexer>(()
                => ConnectionMultiplexer.Connect(configuration));
        }

        public IConnectionMultiplexer GetConnection() 
            => _connection.Value;
            
        /// <summary>
        /// Redis connection.
        /// </summary>
        private readonly Lazy<IConnectionMultiplexer> _connection;
    }
}
