using System.Collections.Generic;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Microservices
{
    /// <summary>
    /// Итоговый статус работы раздела appsettings-а, учитывающая все неработоспособные сервисы
    /// </summary>
    public class TemplateStatusViewModel
    {
        /// <summary>
        /// Название раздела appsettings-а
        /// </summary>
        public string AppsettingsKey { get; set; }
        /// <summary>
        /// Полный список сервисов, к которым пытался подключиться раздел appsettings-а
        /// </summary>
        public List<StatusViewModel> Statuses { get; set; } = new List<StatusViewModel>();

    }
}
