using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.WebUi.v1.Microservices
{
    /// <summary>
    /// Модель API.
    /// </summary>
    public class AppsettingsKeyViewModel
    {
        /// <summary>
        /// Ключ настроек.
        /// </summary>
        public string? Name { get; set; }

        /// <summary>
        /// Параметры.
        /// </summary>
        public JObject? Configuration { get; set; }

        /// <summary>
        /// Шаблоны сервисов.
        /// </summary>
        public IEnumerable<MicroserviceAtServiceTemplateViewModel> ServiceTemplates { get; set; } = Enumerable.Empty<MicroserviceAtServiceTemplateViewModel>();

        /// <summary>
        /// Параметры (поля).
        /// </summary>
        public IEnumerable<MicroserviceParamViewModel> Params { get; set; } = Enumerable.Empty<MicroserviceParamViewModel>();
    }
}
