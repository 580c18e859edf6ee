/*
 * Represents a trafficway characteristics reference entry with two tag-backed flags, IsTrafficway
 * and IsOnRoad. Each getter tests Tags for its string, and each setter passes the tag and the
 * value to SetTagPresence.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

using System;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class TrafficwayCharacteristics : ReferenceDataBase
    {
        public const string TrafficwayTag = "Trafficway";

        public const string OnRoadTag = "OnRoad";

        public TrafficwayCharacteristics(int id, ECrash.Core.RowVersion version)
            : base(id, version) { }

        [JsonIgnore]
        public bool IsTrafficway
        {
            get
            {
                return Tags.Contains(TrafficwayTag);
            }

            set
            {
                SetTagPresence(TrafficwayTag, value);
            }
        }

        /// <summary>
        /// IsOnRoad is stored apart from IsTrafficway, so one being true does not make the other
        /// true.
        /// </summary>
        [JsonIgnore]
        public bool IsOnRoad
        {
            get
            {
                return Tags.Contains(OnRoadTag);
            }

            set
            {
                SetTagPresence(OnRoadTag, value);
            }
        }
    }
}
