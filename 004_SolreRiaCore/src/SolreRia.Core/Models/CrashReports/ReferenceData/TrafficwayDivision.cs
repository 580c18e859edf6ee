/*
 * Represents a trafficway division reference entry. The one flag, IsDefaultForOneWay, reads true
 * when the DefaultForOneWay tag is in Tags, and its setter passes the tag and value to
 * SetTagPresence.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

using System;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class TrafficwayDivision : ReferenceDataBase
    {
        public const string DefaultForOneWayTag = "DefaultForOneWay";

        [JsonIgnore]
        public bool IsDefaultForOneWay
        {
            get
            {
                return Tags.Contains(DefaultForOneWayTag);
            }

            set
            {
                SetTagPresence(DefaultForOneWayTag, value);
            }
        }


        public TrafficwayDivision(int id, ECrash.Core.RowVersion version)
            : base(id, version) { }
    }
}
