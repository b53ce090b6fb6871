using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Microservices
{
    /// <summary>
    /// Результат подключения к одному сервису в рамках determineStatus по одному ключу appsettings-а
    /// </summary>
    public class StatusViewModel
    {
        /// <summary>
        /// ID сервиса
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// Название сервиса
        /// </summary>
        public string ServiceName { get; set; }
        /// <summary>
        /// Статус подключения к сервису
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ResultTypes Result { get; set; }
        /// <summary>
        /// Описание причины ошибки(если является)
        /// </summary>
        public string ErrorDescription { get; set; } = string.Empty;

        /// <summary>
        /// Marks this service connection as failed in place and overwrites any earlier Result and
        /// description. The Id and ServiceName stay as they were.
        /// </summary>
        public void SetError(string message)
        {
            // The status is always Failed, never Warning, so callers that want a warning must set
            // Result themselves.
            Result = ResultTypes.Failed;
            // A null message replaces the empty-string default with null.
            ErrorDescription = message;
        }
    }
}
