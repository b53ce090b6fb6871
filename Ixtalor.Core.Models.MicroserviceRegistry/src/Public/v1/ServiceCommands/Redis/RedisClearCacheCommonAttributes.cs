namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.ServiceCommands.Redis
{
    /// <summary>
    /// Список атрибутов для получения списка команд Redis у микросервисов
    /// </summary>
    public class RedisClearCacheCommonAttributes
    {
        /// <summary>
        /// Название микросервиса 
        /// </summary>
        public string MicroserviceName { get; set; }

        /// <summary>
        /// Таймаут выполнения команды очистки кэша
        /// </summary>
        public int CommandTimeout { get; set; }
    }
}
