namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1
{
    /// <summary>
    /// Список команд service/redis
    /// </summary>
    public enum RedisCommands
    {
        /// <summary>
        /// At present this is the only Redis command defined.
        /// </summary>
        ClearCache
    }
}
