using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Products
{
    /// <summary>
    /// Формат манифеста продукта, приходящего из Build/CI - легаси 
    /// Для приобретения текущей структуры необходимо перепройти авторегистрацию заново
    /// </summary>
    public class ProductManifest
    {
        /// <summary>
        /// Версия описания используемой модели ProductManifest
        /// </summary>
        [Required]
        public string SchemaVersion { get; set; }
        /// <summary>
        /// Название продукта
        /// </summary>
        [Required]
        public string Name { get; set; }
        /// <summary>
        /// Версия продукта
        /// </summary>
        [Required]
        public string Version { get; set; }
        /// <summary>
        /// Список модулей продукта
        /// </summary>
        public IEnumerable<ModuleInProductManifest> Modules { get; set; } = Enumerable.Empty<ModuleInProductManifest>();
    }

    /// <summary>
    /// Формат описания модуля в манифесте продукта, приходящего из Build/CI - легаси 
    /// Для приобретения текущей структуры необходимо перепройти авторегистрацию заново
    /// </summary>
    public class ModuleInProductManifest
    {
        /// <summary>
        /// Название модуля
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Версия модуля
        /// </summary>
        public string Version { get; set; }
    }
}
