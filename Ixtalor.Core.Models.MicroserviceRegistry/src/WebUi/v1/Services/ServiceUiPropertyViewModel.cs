using Ixtalor.Core.Models.MicroserviceRegistry;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.WebUi.v1.Services
{
    /// <summary>
    /// Описан поля свойства.
    /// </summary>
    public class ServiceUiPropertyViewModel
    {
        /// <summary>
        /// Name.
        /// </summary>
        public string? Name { get; set; }

        /// <summary>
        /// Label.
        /// </summary>
        public string? Label { get; set; }

        /// <summary>
        /// Type.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ServiceUiPropTypes Type { get; set; } = ServiceUiPropTypes.TextInput;

        /// <summary>
        /// Placeholder.
        /// </summary>
        public string? Placeholder { get; set; }
    }
}
