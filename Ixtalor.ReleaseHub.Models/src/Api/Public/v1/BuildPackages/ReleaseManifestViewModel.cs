using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixtalor.ReleaseHub.Models.Api.Public.v1.BuildPackages
{
    // ReSharper disable UnusedAutoPropertyAccessor.Global - ViewModel based on json contract
    /// <summary>
    /// Файл манифеста пакета
    /// </summary>
    public class ReleaseManifestViewModel
    {
        /// <summary>
        /// Название продукта, 
        /// является атрибутом, предназначенным для исключения возможных ошибок - 
        /// слабая защита от сборки и установки не пренадлежащих продукту пакетов
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// Версия пакета
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Type is written to the manifest as the enum name, "Installation" or "Update", not as 0
        /// or 1. If the field is absent when reading, it stays Update, so a manifest without Type
        /// is treated as an update package.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ReleaseTypes Type { get; set; } = ReleaseTypes.Update;

        /// <summary>
        /// Коллекция версий слоёв
        /// </summary>
        public ICollection<ModuleVersionInBuildViewModel> ModuleVersions { get; set; } = Array.Empty<ModuleVersionInBuildViewModel>();

        /// <summary>
        /// Дата и время создания (начала сборки)
        /// </summary>
        public DateTimeOffset CreatedAt { get; set; }
    }
}
