using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Microservices
{
    /// <summary>
    /// Json шаблона регистрируемых микросервисов
    /// </summary>
    public class JMicroserviceTemplate
    {
        /// <summary>
        /// Возвращает или задает название раздела appsettings-а, который будет обновляться при вызове команды MicroserviceAddUpdateConfig.
        /// Regex: регулярка не используется, оставлено для совместимости.
        /// </summary>
        public string AppsettingsKey { get; set; }
        /// <summary>
        /// Возвращает или задает Json с параметрами подключения к сервисам (сервис: {...}).
        /// Regex: регулярка не используется, оставлено для совместимости.
        /// </summary>
        public JObject Services { get; set; }
        /// <summary>
        /// Возвращает или задает массив параметров для подключения(используется на этапе развертывания).
        /// Regex: регулярка не используется, оставлено для совместимости.
        /// </summary>
        public List<ParameterPostViewModel> Parameters { get; set; }
    }
}
