using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.WebUi.v1.RegistryStatuses
{
    /// <summary>
    /// Модель API.
    /// </summary>
    public class RegStatusViewModel
    {
        /// <summary>
        /// Статус регистрации.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public RegStatuses Status { get; set; }

        /// <summary>
        /// Сообщение.
        /// </summary>
        public string? Message { get; set; }
    }
}
