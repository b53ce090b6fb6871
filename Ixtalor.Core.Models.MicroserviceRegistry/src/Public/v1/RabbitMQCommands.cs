/*
 * Lists the four RabbitMQ service command names, each naming one queue operation.
 */
namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1
{
    /// <summary>
    /// Список команд service/rabbitmq
    /// </summary>
    public enum RabbitMQCommands
    {
        DeleteQueue,
        DeleteQueueBinding,
        GetQueuesStats,
        PurgeQueue,
    }
}
