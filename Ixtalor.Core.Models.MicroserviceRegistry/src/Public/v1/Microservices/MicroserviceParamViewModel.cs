namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Microservices
{
    /// <summary>
    /// Модель параметра микросервиса
    /// </summary>
    public class MicroserviceParamViewModel
    {
        /// <summary>
        /// Возвращает или задает название параметра.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Возвращает или задает тип параметра.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Возвращает или задает значение параметра.
        /// </summary>
        public object Value { get; set; }
    }
}
