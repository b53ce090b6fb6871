using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Products
{
    /// <summary>
    /// Формат манифеста модуля, приходящего из Build/CI - легаси 
    /// Для приобретения текущей структуры необходимо перепройти авторегистрацию заново
    /// </summary>
    public class ModuleManifest
    {
        /// <summary>
        /// Версия описания используемой модели ModuleManifest
        /// </summary>
        [Required]
        public string SchemaVersion { get; set; }
        /// <summary>
        /// Название модуля
        /// </summary>
        [Required]
        public string Name { get; set; }
        /// <summary>
        /// Версия модуля
        /// </summary>
        [Required]
        public string Version { get; set; }
        /// <summary>
        /// Список микросервисов модуля
        /// </summary>
        public IEnumerable<MicroserviceInModuleManifest> Microservices { get; set; } = Enumerable.Empty<MicroserviceInModuleManifest>();
    }

    /// <summary>
    /// Формат описания микросервиса, приходящего из Build/CI - легаси 
    /// Для приобретения текущей структуры необходимо перепройти авторегистрацию заново
    /// </summary>
    public class MicroserviceInModuleManifest
    {
        /// <summary>
        /// Название микросервиса
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Версия микросервиса
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// Шаблон микросервиса в формате Json
        /// </summary>
        public string Template { get; set; }
    }
}
