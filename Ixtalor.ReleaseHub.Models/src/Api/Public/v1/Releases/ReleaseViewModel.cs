/*
 * Holds the full data of one release: the same fields as the list entry plus the update package
 * file name, with Status and Type serialized as enum names.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixtalor.ReleaseHub.Models.Api.Public.v1.Releases
{
    /// <summary>
    /// Подробная информация по одному релизу
    /// </summary>
    public class ReleaseViewModel
    {
        public string Version { get; set; }
        public string PreviousVersion { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public ReleaseStatuses Status { get; set; }

        /// <summary>
        /// Type defaults to Update when it is never set.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ReleaseTypes Type { get; set; } = ReleaseTypes.Update;

        /// <summary>
        /// PublishedAt is nullable and stays null until it is assigned.
        /// </summary>
        public DateTimeOffset? PublishedAt { get; set; }
        /// <summary>
        /// Имя файл с пакетом-обновления
        /// </summary>
        public string PackageFileName { get; set; }
    }
}
