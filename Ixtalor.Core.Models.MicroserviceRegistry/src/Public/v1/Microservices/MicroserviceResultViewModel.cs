using System.Collections.Generic;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Microservices
{
    /// <summary>
    /// Результат при регистрации микросервиса
    /// </summary>
    public class MicroserviceResultViewModel
    {
        /// <summary>
        /// Возвращает или задает идентификатор сервиса.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Возвращает или задает название модуля.
        /// </summary>
        public string ModuleName { get; set; }

        /// <summary>
        /// Возвращает или задает название сервиса.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Статус конфигурации для каждого раздела appsettings-а
        /// </summary>
        public List<TemplateStatusViewModel> Templates { get; set; } = new List<TemplateStatusViewModel>();
    }

}
