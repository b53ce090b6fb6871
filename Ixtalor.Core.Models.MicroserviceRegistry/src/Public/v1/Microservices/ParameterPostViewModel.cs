using System.ComponentModel.DataAnnotations;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Microservices
{
    /// <summary>
    /// Модель добавления параметра для шаблона микросервиса(используется на этапе развертывания микросервиса).
    /// </summary>
    public class ParameterPostViewModel
    {
        /// <summary>
        /// Возвращает или задает название параметра.
        /// </summary>
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Возвращает или задает значение по умолчанию для параметра.
        /// </summary>
        [Required]
        public object DefaultValue { get; set; }
    }
}
