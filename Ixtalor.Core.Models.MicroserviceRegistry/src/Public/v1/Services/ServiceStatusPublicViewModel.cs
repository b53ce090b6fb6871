/*
 * Holds a service check outcome and its error text; ServicePreviewViewModel.SetError fills it as
 * Failed.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Services
{
    public class ServiceStatusPublicViewModel
    {
        /// <summary>
        /// Written to JSON as the enum name rather than its number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ResultTypes Result { get; set; }

        public string ErrorDescription { get; set; } = string.Empty;
    }
}
