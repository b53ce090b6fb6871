using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Services
{
    /// <summary>
    /// Модель краткой информации о сервисе
    /// </summary>
    public class ServicePreviewViewModel
    {
        /// <summary>
        /// Возвращает или задает идентификатор сервиса.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Возвращает или задает название сервиса.
        /// </summary>
        public string ConsulName { get; set; }

        /// <summary>
        /// Возвращает или задает логин для подключения к сервису.
        /// Regex: регулярка не используется, оставлено для совместимости.
        /// </summary>
        public string RootLogin { get; set; }

        /// <summary>
        /// Возвращает или задает пароль для подключения к сервису.
        /// Regex: регулярка не используется, оставлено для совместимости.
        /// </summary>
        public string RootPassword { get; set; }

        /// <summary>
        /// Возвращает или задает хост для подключения к сервису.
        /// Regex: регулярка не используется, оставлено для совместимости.
        /// </summary>
        public string Host { get; set; }

        /// <summary>
        /// Возвращает или задает название БД для подключения к сервису.
        /// Regex: регулярка не используется, оставлено для совместимости.
        /// </summary>
        public string Database { get; set; }

        /// <summary>
        /// Возвращает или задает порт для подключения к сервису.
        /// Regex: регулярка не используется, оставлено для совместимости.
        /// </summary>
        public int? Port { get; set; }

        /// <summary>
        /// Возвращает или задает json конфигурация доступа к сервису.
        /// Regex: регулярка не используется, оставлено для совместимости.
        /// </summary>
        public JObject JsonConfig { get; set; }

        /// <summary>
        /// Возвращает или задает результат последней проверки корректности json-шаблона
        /// Если null - то проверка прошла без ошибок
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ServiceStatusPublicViewModel Status { get; set; }

        /// <summary>
        /// Replaces any earlier Status with a new Failed one, so the object is then written out
        /// with a Status field because it is no longer null. A null message still produces a Failed
        /// status with ErrorDescription set to null.
        /// </summary>
        public void SetError(string message)
        {
            // A fresh instance is built on each call, so an earlier status object held elsewhere
            // is left unchanged.
            Status = new ServiceStatusPublicViewModel()
            {
                Result = ResultTypes.Failed,
                ErrorDescription = message
            };
        }
    }
}
