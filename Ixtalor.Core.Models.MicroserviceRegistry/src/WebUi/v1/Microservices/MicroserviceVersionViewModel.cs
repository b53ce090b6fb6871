using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.WebUi.v1.Microservices
{
    /// <summary>
    /// Модель API.
    /// </summary>
    public class MicroserviceVersionViewModel
    {
        /// <summary>
        /// Версия.
        /// </summary>
        public string? Id { get; set; }

        /// <summary>
        /// Шаблон.
        /// </summary>
        public string? Template { get; set; }
    }
}
