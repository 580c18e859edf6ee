/*
 * Represents a train collision type entry. IsFrontal and IsSide each report whether their tag
 * string is in Tags, and their setters pass the tag and value to SetTagPresence.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

using System;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class TrainCollisionType : ReferenceDataBase
    {
        public const string FrontalTag = "Frontal";
        public const string SideTag = "Side";

        public TrainCollisionType(int id, ECrash.Core.RowVersion version)
            : base(id, version) { }

        [JsonIgnore]
        public bool IsFrontal
        {
            get
            {
                return Tags.Contains(FrontalTag);
            }

            set
            {
                SetTagPresence(FrontalTag, value);
            }
        }

        /// <summary>
        /// The Side tag is tested on its own, so an entry can carry neither collision tag, and both
        /// flags then read false.
        /// </summary>
        [JsonIgnore]
        public bool IsSide
        {
            get
            {
                return Tags.Contains(SideTag);
            }

            set
            {
                SetTagPresence(SideTag, value);
            }
        }
    }
}
