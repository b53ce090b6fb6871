namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.WebUi.v1.Services
{
    /// <summary>
    /// Микросервис API для списка.
    /// </summary>
    public class ServiceListViewModel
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
        /// Root Логин
        /// </summary>
        public string? RootLogin { get; set; }

        /// <summary>
        /// Root пароль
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
        public string? JsonConfig { get; set; }
    }
}
