using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.ServiceCommands.RabbitMQ
{
    /// <summary>
    /// Результат вызова команды RabbitMQGetQueuesStats. Список очередей у микросервиса
    /// </summary>
    public class RabbitMQGetQueuesStatsViewModel
    {
        /// <summary>
        /// Название очереди
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Количество потребителей
        /// </summary>
        public int Consumers { get; set; }

        /// <summary>
        /// Количество все сообщений
        /// </summary>
        public int Messages { get; set; }
    }
}
