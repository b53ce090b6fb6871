using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Microservices
{
    /// <summary>
    /// Модель добавления микросервиса
    /// </summary>
    public class MicroservicePostViewModel
    {
        /// <summary>
        /// Возвращает или задает название модуля 
        /// </summary>
        [Required]
        public string ModuleName { get; set; }
        /// <summary>
        /// Возвращает или задает название микросервиса 
        /// </summary>
        [Required]
        public string Name { get; set; }
        /// <summary>
        /// Возвращает или задает версию микросервиса
        /// </summary>
        [Required]
        public string Version { get; set; }
        /// <summary>
        /// Json шаблона регистрируемых микросервисов
        /// </summary>
        [Required]
        public JArray Template { get; set; }
    }
}
