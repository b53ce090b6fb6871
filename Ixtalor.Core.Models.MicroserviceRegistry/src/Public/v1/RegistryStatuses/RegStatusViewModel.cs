using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.RegistryStatuses
{
    /// <summary>
    /// Модель статуса микросервиса
    /// </summary>
    public class RegStatusViewModel
    {
        /// <summary>
        /// Возвращает или задает значение, указывающее состояние микросервиса.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public RegStatuses Status { get; set; }

        /// <summary>
        /// Возвращает или задает сообщение, отображающее текст ошибки
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Возвращает или задает версию микросервиса.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Возвращает или задает версию API.
        /// </summary>
        public string ApiVersion { get; set; }

        /// <summary>
        /// Возвращает или задает признак, указывающий инициализирована ли БД.
        /// </summary>
        public bool DbSchemaInitialized { get; set; }

        /// <summary>
        /// Возвращает или задает название среды, в которой развернут микросервис.
        /// </summary>
        public string Environment { get; set; }

        /// <summary>
        /// Возвращает или задает префикс среды, в которой развернут микросервис.
        /// </summary>
        public string EnvPrefix { get; set; }
    }
}
