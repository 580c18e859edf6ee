/*
 * Represents an area of a vehicle as reference data. Four tag-backed flags mark whether the area
 * is valid for an initial contact point or for damaged areas, and whether it stands for a vehicle
 * not at the scene or for no damage. Each getter tests Tags for its string, and each setter passes
 * the tag and the value to SetTagPresence. ClockPoint is a number kept in the inherited Fields
 * store.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

using System;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class VehicleArea : ReferenceDataBase
    {
        public const string ValidForInitialContactPointTag = "ValidForInitialContactPoint";
        public const string ValidForDamagedAreasTag = "ValidForDamagedAreas";
        public const string VehicleNotAtSceneTag = "VehicleNotAtScene";
        public const string NoDamageTag = "NoDamage";

        /// <summary>
        /// This string is a key into Fields, not a tag, so it is never looked for in Tags.
        /// </summary>
        public const string ClockPointField = "ClockPoint";

        public VehicleArea(int id, ECrash.Core.RowVersion version)
            : base(id, version) { }

        /// <summary>
        /// An area can carry both validity tags, so it can show up as a choice for contact point
        /// and for damage at the same time.
        /// </summary>
        [JsonIgnore]
        public bool IsValidForInitialContactPoint
        {
            get
            {
                return Tags.Contains(ValidForInitialContactPointTag);
            }

            set
            {
                SetTagPresence(ValidForInitialContactPointTag, value);
            }
        }

        [JsonIgnore]
        public bool IsValidForDamagedAreas
        {
            get
            {
                return Tags.Contains(ValidForDamagedAreasTag);
            }

            set
            {
                SetTagPresence(ValidForDamagedAreasTag, value);
            }
        }

        [JsonIgnore]
        public bool IsVehicleNotAtScene
        {
            get
            {
                return Tags.Contains(VehicleNotAtSceneTag);
            }

            set
            {
                SetTagPresence(VehicleNotAtSceneTag, value);
            }
        }

        [JsonIgnore]
        public bool IsNoDamage
        {
            get
            {
                return Tags.Contains(NoDamageTag);
            }

            set
            {
                SetTagPresence(NoDamageTag, value);
            }
        }

        [JsonIgnore]
        public int ClockPoint
        {
            // The getter passes 0 as the fallback, so a missing clock point reads as 0 and cannot
            // be told apart from a stored 0.
            get
            {
                return GetFieldValue<int>(ClockPointField, default(int));
            }

            // The setter writes the number into Fields with no range check.
            set
            {
                Fields[ClockPointField] = value;
            }
        }
    }
}
