using System.Collections.Generic;
using System.Linq;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Microservices
{
    /// <summary>
    /// Модель представления микросервиса.
    /// </summary>
    public class MicroserviceViewModel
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
        /// Возвращает или задает версию сервиса.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Возвращает или задает список активных подов.
        /// </summary>
        public IEnumerable<K8sPodViewModel> Pods { get; set; } = Enumerable.Empty<K8sPodViewModel>();

        /// <summary>
        /// Возвращает или задает список описаний сервисов микросервиса
        /// </summary>
        public IEnumerable<AppsettingsKeyViewModel> Keys { get; set; } = Enumerable.Empty<AppsettingsKeyViewModel>();

    }

}
