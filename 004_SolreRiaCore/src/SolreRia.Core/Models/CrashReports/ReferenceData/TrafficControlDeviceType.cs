/*
 * Represents a traffic control device type as reference data. Pavement marking, person, signal and
 * sign are separate tags, each read by testing Tags and written through SetTagPresence. A fifth
 * tag, RequiresTrafficSignalStatus, is handled the same way through its own property.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

using System;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class TrafficControlDeviceType : ReferenceDataBase
    {
        public const string PavementMarkingTag = "PavementMarking";
        public const string PersonTag = "Person";
        public const string SignalTag = "Signal";
        public const string SignTag = "Sign";
        /// <summary>
        /// The property for this tag has no Is prefix, but it works the same way: it is true when
        /// the tag string is in Tags.
        /// </summary>
        public const string RequiresTrafficSignalStatusTag = "RequiresTrafficSignalStatus";

        public TrafficControlDeviceType(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }

        [JsonIgnore]
        public bool IsPavementMarking
        {
            get
            {
                return Tags.Contains(PavementMarkingTag);
            }

            set
            {
                SetTagPresence(PavementMarkingTag, value);
            }
        }

        [JsonIgnore]
        public bool IsPerson
        {
            get
            {
                return Tags.Contains(PersonTag);
            }

            set
            {
                SetTagPresence(PersonTag, value);
            }
        }

        /// <summary>
        /// IsSignal and IsSign test different strings, "Signal" and "Sign". Each is an exact tag,
        /// so one entry can report both.
        /// </summary>
        [JsonIgnore]
        public bool IsSignal
        {
            get
            {
                return Tags.Contains(SignalTag);
            }

            set
            {
                SetTagPresence(SignalTag, value);
            }
        }

        [JsonIgnore]
        public bool IsSign
        {
            get
            {
                return Tags.Contains(SignTag);
            }

            set
            {
                SetTagPresence(SignTag, value);
            }
        }

        [JsonIgnore]
        public bool RequiresTrafficSignalStatus
        {
            get
            {
                return Tags.Contains(RequiresTrafficSignalStatusTag);
            }

            set
            {
                SetTagPresence(RequiresTrafficSignalStatusTag, value);
            }
        }
    }
}
