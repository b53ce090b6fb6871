using System.Collections.Generic;
using System.Linq;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Products
{
    /// <summary>
    /// Модель продукта
    /// </summary>
    public class ProductViewModel
    {
        /// <summary>
        /// Возвращает или задает название продукта.
        /// Regex: регулярка не используется, оставлено для совместимости.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Возвращает или задает версию продукта.
        /// Regex: регулярка не используется, оставлено для совместимости.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Возвращает или задает манифест продукта.
        /// </summary>
        public ProductManifest Manifest { get; set; }

        /// <summary>
        /// Возвращает или задает коллекцию моделей модулей.
        /// </summary>
        /// <value>
        /// Коллекция моделей модулей.
        /// </value>
        public IEnumerable<ModuleViewModel> Modules { get; set; } = Enumerable.Empty<ModuleViewModel>();
    }
}
