using System.ComponentModel.DataAnnotations;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.ServiceCommands.RabbitMQ
{
    /// <summary>
    /// Список атрибутов для удаления очереди у микросервисов
    /// </summary>
    public class RabbitMQDeleteQueueCommonAttributes
    {
        /// <summary>
        /// Начало для названия очереди
        /// </summary>
        public string Queue { get; set; }
    }
}
