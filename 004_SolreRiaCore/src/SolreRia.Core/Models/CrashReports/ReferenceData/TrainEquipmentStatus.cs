/*
 * Represents a train equipment status entry. IsEventDataRecorderEquipped reads true when the
 * EventDataRecorderEquipped tag is in Tags, and its setter passes that tag and the value to
 * SetTagPresence.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

using System;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class TrainEquipmentStatus : ReferenceDataBase
    {
        public const string EventDataRecorderEquippedTag = "EventDataRecorderEquipped";


        public TrainEquipmentStatus(int id, ECrash.Core.RowVersion version)
            : base(id, version) { }

        [JsonIgnore]
        public bool IsEventDataRecorderEquipped
        {
            get
            {
                return Tags.Contains(EventDataRecorderEquippedTag);
            }

            set
            {
                SetTagPresence(EventDataRecorderEquippedTag, value);
            }
        }
    }
}
