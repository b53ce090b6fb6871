using System.ComponentModel.DataAnnotations;
namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.ServiceCommands.RabbitMQ
{
    /// <summary>
    /// Список атрибутов для удаления bind очереди RabbitMQ у микросервисов
    /// </summary>
    public class RabbitMQDeleteQueueBindingCommonAttributes
    {
        /// <summary>
        /// Начало для названия очереди
        /// </summary>
        public string Queue { get; set; }

        /// <summary>
        /// Шаблон для привязки очереди
        /// </summary>
        public string BindingKey { get; set; }

    }
}
