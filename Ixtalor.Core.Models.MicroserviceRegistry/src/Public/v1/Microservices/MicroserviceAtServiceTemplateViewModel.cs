using Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Services;
using Newtonsoft.Json.Linq;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Microservices
{
    /// <summary>
    /// Результат подключения к конкретному сервису по  настройкам в подключаемом микросервисе
    /// </summary>
    public class MicroserviceAtServiceTemplateViewModel
    {
        /// <summary>
        /// Сервис, к которому мы пытаемся подлючиться
        /// </summary>
        public ServicePreviewViewModel Service { get; set; }

        /// <summary>
        /// Шаблон конфигурации микросервиса для конкретного сервиса
        /// </summary>
        public JObject Template { get; set; }
    }
}
