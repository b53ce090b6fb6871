/*
 * Holds the brief release data for one list entry; Status and Type are written to JSON as enum
 * member names through StringEnumConverter.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixtalor.ReleaseHub.Models.Api.Public.v1.Releases
{
    /// <summary>
    /// Краткие данные по релизу для просмотра в списке
    /// </summary>
    public class ReleaseListViewModel
    {
        public string Version { get; set; }
        public string PreviousVersion { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public ReleaseStatuses Status { get; set; }

        /// <summary>
        /// Without an explicit value, Type stays Update rather than Installation.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ReleaseTypes Type { get; set; } = ReleaseTypes.Update;

        public DateTimeOffset? PublishedAt { get; set; }
    }
}
