using System.ComponentModel.DataAnnotations;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Microservices
{
    /// <summary>
    /// Модель параметра микросервиса.
    /// </summary>
    public class ParameterViewModel
    {
        /// <summary>
        /// Возвращает или задает название параметра.
        /// </summary>
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Возвращает или задает тип параметра.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Возвращает или задает значение параметра.
        /// </summary>
        [Required]
        public object Value { get; set; }

        /// <summary>
        /// Возвращает или задает название раздела appsettings-а для микросервиса 
        /// </summary>
        [Required]
        public string SettingsKey { get; set; }
    }
}
