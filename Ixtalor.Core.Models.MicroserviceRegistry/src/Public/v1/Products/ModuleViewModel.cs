namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Products
{
    /// <summary>
    /// Модель модуля
    /// </summary>
    public class ModuleViewModel
    {
        /// <summary>
        /// Возвращает или задает название модуля.
        /// Regex: регулярка не используется, оставлено для совместимости.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Возвращает или задает версию модуля.
        /// Regex: регулярка не используется, оставлено для совместимости.
        /// </summary>
        public string Version { get; set; }
    }
}
