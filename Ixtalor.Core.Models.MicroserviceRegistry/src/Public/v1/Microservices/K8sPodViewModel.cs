namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Microservices
{
    /// <summary>
    /// Модель Pod под, в котором находится микросервис
    /// </summary>
    public class K8sPodViewModel
    {
        /// <summary>
        /// Возвращает или задает полное название Pod-а
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Возвращает или задает статус Pod-а
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// Возвращает или задает ошибку работы Pod-а
        /// </summary>
        public string Error { get; set; }
    }
}
