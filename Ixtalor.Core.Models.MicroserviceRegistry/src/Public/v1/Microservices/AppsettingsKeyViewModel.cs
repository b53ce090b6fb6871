using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Microservices
{
    /// <summary>
    /// Модель, описывающая все параметры и сервисы для ключа в appsettings
    /// </summary>
    public class AppsettingsKeyViewModel
    {
        /// <summary>
        /// Возвращает или задает название ключа в appsettings
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Возвращает или задает json конфигурацию для этого ключа appsettings
        /// </summary>
        public JObject Configuration { get; set; }
        /// <summary>
        /// Возвращает или задает список сервисов, к которым смог подключиться этот микросервис
        /// </summary>
        public IEnumerable<MicroserviceAtServiceTemplateViewModel> ServiceTemplates { get; set; } = Enumerable.Empty<MicroserviceAtServiceTemplateViewModel>();
        /// <summary>
        /// Возвращает или задает список параметров отновсящихся к этому настроек appsettings
        /// </summary>
        public IEnumerable<MicroserviceParamViewModel> Params { get; set; } = Enumerable.Empty<MicroserviceParamViewModel>();
    }
}
