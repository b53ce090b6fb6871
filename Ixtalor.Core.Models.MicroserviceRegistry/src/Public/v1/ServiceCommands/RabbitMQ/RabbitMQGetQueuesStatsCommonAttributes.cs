using System.ComponentModel.DataAnnotations;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.ServiceCommands.RabbitMQ
{
    /// <summary>
    /// Список атрибутов для получения информации о очередях у микросервисов
    /// </summary>
    public class RabbitMQGetQueuesStatsCommonAttributes
    {
        /// <summary>
        /// Название очереди, по которой нужно фильтровать результат (по-умолчанию, все очереди)
        /// </summary>
        public string QueueNameRegex { get; set; } = ".*";
    }
}
