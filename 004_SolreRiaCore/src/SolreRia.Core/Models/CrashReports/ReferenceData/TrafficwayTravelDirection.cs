/*
 * Represents a trafficway travel direction entry with three tag-backed flags: one-way, two-way and
 * not-on-trafficway. Each getter tests Tags for its string, and each setter passes the tag and the
 * value to SetTagPresence.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

using System;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class TrafficwayTravelDirection : ReferenceDataBase
    {
        public const string OneWayTag = "OneWay";
        public const string TwoWayTag = "TwoWay";
        public const string NotOnTrafficwayTag = "NotOnTrafficway";

        [JsonIgnore]
        public bool IsOneWay
        {
            get
            {
                return Tags.Contains(OneWayTag);
            }

            set
            {
                SetTagPresence(OneWayTag, value);
            }
        }

        [JsonIgnore]
        public bool IsTwoWay
        {
            get
            {
                return Tags.Contains(TwoWayTag);
            }

            set
            {
                SetTagPresence(TwoWayTag, value);
            }
        }

        /// <summary>
        /// NotOnTrafficway is a third tag, not the lack of OneWay and TwoWay. An entry with neither
        /// of those tags still reads false here unless this tag is stored.
        /// </summary>
        [JsonIgnore]
        public bool IsNotOnTrafficway
        {
            get
            {
                return Tags.Contains(NotOnTrafficwayTag);
            }

            set
            {
                SetTagPresence(NotOnTrafficwayTag, value);
            }
        }

        public TrafficwayTravelDirection(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
