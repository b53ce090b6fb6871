namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Microservices
{
    /// <summary>
    /// Модель краткой информации о микросервисе.
    /// </summary>
    public class MicroservicePreviewViewModel
    {
        /// <summary>
        /// Возвращает или задает идентификатор сервиса.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Возвращает или задает название модуля.
        /// </summary>
        public string ModuleName { get; set; }

        /// <summary>
        /// Возвращает или задает название сервиса.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Возвращает или задает версию сервиса.
        /// </summary>
        public string Version { get; set; }
    }

}
