/*
 * Represents a train type entry. IsRailroadTrain and IsStreetcar each report whether their tag
 * string is in Tags, and their setters pass the tag and value to SetTagPresence.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

using System;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class TrainType : ReferenceDataBase
    {
        public const string RailroadTrainTag = "RailroadTrain";
        public const string StreetcarTag = "Streetcar";

        public TrainType(int id, ECrash.Core.RowVersion version)
            : base(id, version) { }

        [JsonIgnore]
        public bool IsRailroadTrain
        {
            get
            {
                return Tags.Contains(RailroadTrainTag);
            }

            set
            {
                SetTagPresence(RailroadTrainTag, value);
            }
        }

        /// <summary>
        /// The Streetcar tag is separate from RailroadTrain, so the two flags do not depend on each
        /// other.
        /// </summary>
        [JsonIgnore]
        public bool IsStreetcar
        {
            get
            {
                return Tags.Contains(StreetcarTag);
            }

            set
            {
                SetTagPresence(StreetcarTag, value);
            }
        }
    }
}
