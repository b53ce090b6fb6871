using System;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.WebUi.v1.Microservices
{
    /// <summary>
    /// Модель API.
    /// </summary>
    public class MicroserviceParamViewModel
    {
        /// <summary>
        /// Имя.
        /// </summary>
        public string? Name { get; set; }

        /// <summary>
        /// Тип.
        /// </summary>
        public string? Type { get; set; }

        /// <summary>
        /// Значение.
        /// </summary>
        public Object? Value { get; set; }
    }
}
