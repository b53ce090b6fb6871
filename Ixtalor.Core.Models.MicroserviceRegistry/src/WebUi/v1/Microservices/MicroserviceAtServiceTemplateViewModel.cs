using Ixtalor.Core.Models.MicroserviceRegistry.Api.WebUi.v1.Services;
using Newtonsoft.Json.Linq;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.WebUi.v1.Microservices
{
    /// <summary>
    /// Модель API.
    /// </summary>
    public class MicroserviceAtServiceTemplateViewModel
    {
        /// <summary>
        /// Сервис.
        /// </summary>
        public ServiceListViewModel? Service { get; set; }

        /// <summary>
        /// Шаблон.
        /// </summary>
        public JObject? Template { get; set; }
    }
}
