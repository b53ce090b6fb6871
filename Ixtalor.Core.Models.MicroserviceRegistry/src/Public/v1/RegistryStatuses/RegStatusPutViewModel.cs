using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.RegistryStatuses
{
    /// <summary>
    /// Модель заполнения статуса микросервиса
    /// </summary>
    public class RegStatusPutViewModel
    {
        /// <summary>
        /// Возвращает или задает значение, указывающее состояние микросервиса.
        /// </summary>
        [Required]
        [JsonConverter(typeof(StringEnumConverter))]
        public RegStatuses Status { get; set; }
    }
}
