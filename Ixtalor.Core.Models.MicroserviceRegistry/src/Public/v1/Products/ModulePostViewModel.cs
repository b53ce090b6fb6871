using System.ComponentModel.DataAnnotations;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Products
{
    /// <summary>
    /// Модель добавления модуля
    /// </summary>
    public class ModulePostViewModel
    {
        /// <summary>
        /// Возвращает или задает название модуля.
        /// Regex: ^[.A-Za-zА-Яа-я0-9 -\«\» ]*[.A-Za-zА-Яа-я0-9 -\«\»]$
        /// </summary>
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Возвращает или задает версию модуля.
        /// Regex: регулярка не используется, оставлено для совместимости.
        /// </summary>
        [Required]
        public string Version { get; set; }
    }
}
