using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixtalor.Core.Models.MicroserviceRegistry
{
    /// <summary>
    /// Типы полей свойств сервиса.
    /// </summary>
    public enum ServiceUiPropTypes
    {
        /// <summary>
        /// Обычный текст.
        /// </summary>
        TextInput = 0,

        /// <summary>
        /// Номер.
        /// </summary>
        NumberInput = 1
    }
}
