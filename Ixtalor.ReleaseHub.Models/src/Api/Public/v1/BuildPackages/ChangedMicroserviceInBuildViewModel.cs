using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixtalor.ReleaseHub.Models.Api.Public.v1.BuildPackages
{
    // ReSharper disable UnusedAutoPropertyAccessor.Global - ViewModel based on json contract
    public class ChangedMicroserviceInBuildViewModel
    {
        /// <summary>
        /// Имя сервиса в кодовом виде
        /// Например ixtalor.standalone.microservice
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Версия сервиса в текущей сборке
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Тип изменения сервиса
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ChangeTypes ChangeType { get; set; }

        /// <summary>
        /// Старое значение (атрибут + версия)
        /// Например вида: "old.name==1.0.0"
        /// </summary>
        public string OldValue { get; set; }

        /// <summary>
        /// Новое значение (атрибут + версия)
        /// Например вида: "new.name==1.0.0"
        /// </summary>
        public string NewValue { get; set; }

        /// <summary>
        /// Имя шаблона, к которому относится сервис
        /// </summary>
        public string Template { get; set; }
    }
}
