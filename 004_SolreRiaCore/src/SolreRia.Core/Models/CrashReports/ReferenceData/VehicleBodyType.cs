/*
 * Represents a vehicle body type as reference data. Ten tag constants are declared, and nine of
 * them are read through Is properties: passenger vehicle, large vehicle, equipment, motorcycle,
 * cycle or low speed, truck, large passenger vehicle, no ejection, bus usage and school bus. Each
 * getter tests Tags for its string, and each setter passes the tag and the value to
 * SetTagPresence. Two values live in Fields instead: a list of NHTSA value ids, read through
 * GetFieldValues and written as a JArray, and a help topic string. No flag reads another, so an
 * entry can carry any mix of tags, such as both IsBusUsage and IsSchoolBus.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class VehicleBodyType : ReferenceDataBase
    {
        public const string BusUsageTag = "BusUsage";
        public const string CycleOrLowSpeedTag = "CycleOrLowSpeed";
        public const string EquipmentTag = "Equipment";
        public const string LargePassengerVehicleTag = "LargePassengerVehicle";
        public const string LargeVehicleTag = "LargeVehicle";
        public const string MotorcycleTag = "Motorcycle";
        public const string PassengerVehicleTag = "PassengerVehicle";
        public const string SchoolBusTag = "SchoolBus";
        /// <summary>
        /// This has the same "Truck" string as the seating-position truck tag, but it is tested
        /// against this entry's own Tags.
        /// </summary>
        public const string TruckTag = "Truck";
        public const string NoEjectionTag = "NoEjection";

        /// <summary>
        /// These are keys into Fields, not tags. They hold the NHTSA id list and the help topic
        /// text.
        /// </summary>
        public const string NhtsaValueIdsField = "NhtsaValueIds";
        public const string HelpTopicField = "HelpTopic";


        public VehicleBodyType(int id, ECrash.Core.RowVersion version)
            : base(id, version) { }

        /// <summary>
        /// The passenger and large-vehicle flags are separate tags. An entry that is both a large
        /// vehicle and a large passenger vehicle needs LargeVehicleTag and LargePassengerVehicleTag
        /// stored on their own.
        /// </summary>
        [JsonIgnore]
        public bool IsPassengerVehicle
        {
            get
            {
                return Tags.Contains(PassengerVehicleTag);
            }

            set
            {
                SetTagPresence(PassengerVehicleTag, value);
            }
        }

        [JsonIgnore]
        public bool IsLargeVehicle
        {
            get
            {
                return Tags.Contains(LargeVehicleTag);
            }

            set
            {
                SetTagPresence(LargeVehicleTag, value);
            }
        }

        [JsonIgnore]
        public bool IsEquipment
        {
            get
            {
                return Tags.Contains(EquipmentTag);
            }

            set
            {
                SetTagPresence(EquipmentTag, value);
            }
        }

        [JsonIgnore]
        public bool IsMotorcycle
        {
            get
            {
                return Tags.Contains(MotorcycleTag);
            }

            set
            {
                SetTagPresence(MotorcycleTag, value);
            }
        }

        [JsonIgnore]
        public bool IsCycleOrLowSpeed
        {
            get
            {
                return Tags.Contains(CycleOrLowSpeedTag);
            }

            set
            {
                SetTagPresence(CycleOrLowSpeedTag, value);
            }
        }

        [JsonIgnore]
        public bool IsTruck
        {
            get
            {
                return Tags.Contains(TruckTag);
            }

            set
            {
                SetTagPresence(TruckTag, value);
            }
        }

        [JsonIgnore]
        public bool IsLargePassengerVehicle
        {
            get
            {
                return Tags.Contains(LargePassengerVehicleTag);
            }

            set
            {
                SetTagPresence(LargePassengerVehicleTag, value);
            }
        }

        /// <summary>
        /// The NoEjection tag is read like the others: true only when the exact string "NoEjection"
        /// is in Tags.
        /// </summary>
        [JsonIgnore]
        public bool IsNoEjection
        {
            get
            {
                return Tags.Contains(NoEjectionTag);
            }

            set
            {
                SetTagPresence(NoEjectionTag, value);
            }
        }

        [JsonIgnore]
        public bool IsBusUsage
        {
            get
            {
                return Tags.Contains(BusUsageTag);
            }

            set
            {
                SetTagPresence(BusUsageTag, value);
            }
        }

        [JsonIgnore]
        public bool IsSchoolBus
        {
            get
            {
                return Tags.Contains(SchoolBusTag);
            }

            set
            {
                SetTagPresence(SchoolBusTag, value);
            }
        }

        [JsonIgnore]
        public IEnumerable<string> NhtsaValueIds
        {
            // The getter reads the stored list through GetFieldValues<string>, the same helper
            // used for list fields elsewhere in this namespace.
            get
            {
                return GetFieldValues<string>(NhtsaValueIdsField);
            }

            // JArray.FromObject turns the sequence into a JSON array. A null value is replaced by
            // an empty string array, so an empty list is stored rather than null.
            set
            {
                Fields[NhtsaValueIdsField] = JArray.FromObject(value ?? Array.Empty<string>());
            }
        }

        [JsonIgnore]
        public string HelpTopic
        {
            // The getter uses null as the fallback, so an entry without a help topic reads null.
            get
            {
                return GetFieldValue<string>(HelpTopicField, null);
            }

            set
            {
                Fields[HelpTopicField] = value;
            }
        }

    }
}
