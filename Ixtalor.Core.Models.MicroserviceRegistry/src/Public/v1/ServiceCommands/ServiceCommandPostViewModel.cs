using Newtonsoft.Json.Linq;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.ServiceCommands
{
    /// <summary>
    /// Модель используемая для вызова команд для микросервисов
    /// </summary>
    public class ServiceCommandPostViewModel
    {
        /// <summary>
        /// Возвращает или задает имя команды
        /// </summary>
        public string CommandName { get; set; }
        /// <summary>
        /// Возвращает или задает аттрибуты для команд
        /// </summary>
        public JObject Attributes { get; set; }
    }
}
