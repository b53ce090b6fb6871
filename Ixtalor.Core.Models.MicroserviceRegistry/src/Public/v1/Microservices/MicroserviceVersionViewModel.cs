namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Microservices
{
    /// <summary>
    /// Форма представления микросервиса для версии микросовиса
    /// </summary>
    public class MicroserviceVersionViewModel
    {
        /// <summary>
        /// Идентификатор микросервиса
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Шаблон микросервиса
        /// </summary>
        public string Template { get; set; }
    }
}
