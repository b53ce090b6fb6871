using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Services
{
    /// <summary>
    /// Модель добавления сервиса
    /// </summary>
    public class ServicePostViewModel
    {
        /// <summary>
        /// Возвращает или задает название сервиса. 
        /// Regex: регулярка не используется, оставлено для совместимости.
        /// </summary>
        [Required]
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
    }
}
