using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.WebUi.v1.RegistryStatuses
{
    /// <summary>
    /// Модель API.
    /// </summary>
    public class RegStatusPutViewModel
    {
        /// <summary>
        /// Статус регистрации.
        /// </summary>
        [Required]
        [JsonConverter(typeof(StringEnumConverter))]
        public RegStatuses Status { get; set; }
    }
}
