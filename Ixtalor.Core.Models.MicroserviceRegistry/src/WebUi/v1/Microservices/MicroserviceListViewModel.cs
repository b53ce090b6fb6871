using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.WebUi.v1.Microservices
{
    /// <summary>
    /// Модель API.
    /// </summary>
    public class MicroserviceListViewModel
    {
        /// <summary>
        /// ID.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Краткое наименование продукта.
        /// </summary>
        public string? ProductShortName { get; set; }

        /// <summary>
        /// Наименование.
        /// </summary>
        public string? Name { get; set; }

        /// <summary>
        /// Последняя версия.
        /// </summary>
        public MicroserviceVersionViewModel? Latest { get; set; }
    }
}
