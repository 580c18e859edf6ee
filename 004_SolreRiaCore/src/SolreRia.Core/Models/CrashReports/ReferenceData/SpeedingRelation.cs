/*
 * Represents a speeding-relation reference entry with one flag. IsExceedingSpeedLimit reads true
 * when the ExceedingSpeedLimit string is in Tags, and its setter passes the tag and value to
 * SetTagPresence.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

using System;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class SpeedingRelation : ReferenceDataBase
    {
        public SpeedingRelation(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }

        [JsonIgnore]
        public bool IsExceedingSpeedLimit
        {
            get
            {
                return Tags.Contains(ExceedingSpeedLimitTag);
            }

            set
            {
                SetTagPresence(ExceedingSpeedLimitTag, value);
            }
        }

        public const string ExceedingSpeedLimitTag = "ExceedingSpeedLimit";

    }
}
