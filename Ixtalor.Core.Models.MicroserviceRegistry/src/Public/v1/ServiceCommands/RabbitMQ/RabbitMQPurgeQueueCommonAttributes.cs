using System.ComponentModel.DataAnnotations;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.ServiceCommands.RabbitMQ
{
    /// <summary>
    /// Список атрибутов для очистки очереди у микросервисов
    /// </summary>
    public class RabbitMQPurgeQueueCommonAttributes
    {
        /// <summary>
        /// Начало для названия очереди
        /// </summary>
        public string Queue { get; set; }

        /// <summary>
        /// Надо ли добавить к названию очереди префикс
        /// </summary>
        public bool AddPrefix { get; set; }
    }
}
