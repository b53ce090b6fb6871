using Newtonsoft.Json.Linq;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.WebUi.v1.Microservices
{
    /// <summary>
    /// Модель API.
    /// </summary>
    public class K8sPodViewModel
    {
        /// <summary>
        /// Наименование POD'а
        /// </summary>
        public string? Name { get; set; }

        /// <summary>
        /// Current pod state
        /// </summary>
        public string? Status { get; set; }

        /// <summary>
        /// Last error
        /// </summary>
        public string? Error { get; set; }
    }

    /// <summary>
    /// Обёртка над Object к8s.
    /// </summary>
    public class KubernetesConfig
    {
    }
}
