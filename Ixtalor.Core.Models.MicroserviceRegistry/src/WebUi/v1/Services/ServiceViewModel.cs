using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.WebUi.v1.Services
{
    /// <summary>
    /// Микросервис API
    /// </summary>
    public class ServiceViewModel
    {
        /// <summary>
        /// Id сервиса.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Имя сервиса в Consul.
        /// </summary>
        public string? ConsulName { get; set; }

        /// <summary>
        /// Root Login для микросервиса.
        /// </summary>
        public string? RootLogin { get; set; }

        /// <summary>
        /// Root пароль.
        /// </summary>
        public string? RootPassword { get; set; }

        /// <summary>
        /// Хост.
        /// </summary>
        public string? Host { get; set; }

        /// <summary>
        /// Имя базы данных.
        /// </summary>
        public string? Database { get; set; }

        /// <summary>
        /// Порт.
        /// </summary>
        public int? Port { get; set; }

        /// <summary>
        /// Конфиг.
        /// </summary>
        [JsonIgnore]
        public string? JsonConfig { get; set; }

        /// <summary>
        /// Объект с полями для UI
        /// </summary>
        public IEnumerable<ServiceUiPropertyViewModel> Schema { get; set; } = Enumerable.Empty<ServiceUiPropertyViewModel>();

        /// <summary>
        /// Шаблон конфига.
        /// </summary>
        public JObject JsonTemplate => JsonConfig == null ? new JObject() : JObject.Parse(JsonConfig);

        /// <summary>
        /// Результат проверки подключения.
        /// </summary>
        public JObject? JsonTemplateTestResult { get; set; }
    }
}
