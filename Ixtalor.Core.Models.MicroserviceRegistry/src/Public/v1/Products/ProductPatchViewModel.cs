namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Products
{
    /// <summary>
    /// Модель обновления продукта
    /// </summary>
    public class ProductPatchViewModel
    {
        /// <summary>
        /// Возвращает или задает версию продукта.
        /// Regex: регулярка не используется, оставлено для совместимости.
        /// </summary>
        public string Version { get; set; }
    }
}
