using Newtonsoft.Json.Linq;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Services
{
    /// <summary>
    /// Модель редактирования сервиса
    /// </summary>
    public class ServicePutViewModel
    {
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
    }
}
