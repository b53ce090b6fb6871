using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.WebUi.v1.Microservices
{
    /// <summary>
    /// Модель API.
    /// </summary>
    public class MicroserviceViewModel
    {
        /// <summary>
        /// Id.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Краткое наименование продукта.
        /// </summary>
        public string? ProductShortName { get; set; }

        /// <summary>
        /// Имя.
        /// </summary>
        public string? Name { get; set; }

        /// <summary>
        /// Версия.
        /// </summary>
        public string? Version { get; set; }

        /// <summary>
        /// Поды.
        /// </summary>
        public IEnumerable<K8sPodViewModel> Pods { get; set; } = Enumerable.Empty<K8sPodViewModel>();

        /// <summary>
        /// Ключи конфигурации.
        /// </summary>
        public IEnumerable<AppsettingsKeyViewModel> Keys { get; set; } = Enumerable.Empty<AppsettingsKeyViewModel>();
    }
}
