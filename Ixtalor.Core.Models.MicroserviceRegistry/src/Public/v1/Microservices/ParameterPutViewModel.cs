using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Microservices
{
    /// <summary>
    /// Модель редактирования значения параметра микросервиса.
    /// </summary>
    public class ParameterPutViewModel
    {
        /// <summary>
        /// Возвращает или задает название параметра.
        /// </summary>
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Возвращает или задает значение параметра.
        /// </summary>
        [Required]
        public JToken Value { get; set; }

        /// <summary>
        /// Возвращает или задает название раздела appsettings-а для микросервиса 
        /// </summary>
        [Required]
        public string SettingsKey { get; set; }
    }
}
