/*
 * Non-motorist-type lookup entry with three tag flags for cyclist, pedestrian and
 * non-motor-vehicle occupant, plus a DescriptionLabel string field. Flags read Tags and write
 * through SetTagPresence; the label reads GetFieldValue<string> and writes Fields[key].
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class NonMotoristType : ReferenceDataBase
    {
        #region Tags

        /// <summary>
        /// Three independent tags; an entry may carry more than one, and the class does not require
        /// any of them.
        /// </summary>
        public const string CyclistTag = "Cyclist";
        public const string PedestrianTag = "Pedestrian";
        public const string NonMotorVehicleOccupantTag = "NonMotorVehicleOccupant";

        #endregion Tags

        #region Field Keys

        public const string DescriptionLabelField = "DescriptionLabel";

        #endregion Field Keys

        #region JsonIgnored Properties

        [JsonIgnore]
        public bool IsCyclist
        {
            get { return Tags.Contains(CyclistTag); }
            set { SetTagPresence(CyclistTag, value); }
        }

        [JsonIgnore]
        public bool IsPedestrian
        {
            get { return Tags.Contains(PedestrianTag); }
            set { SetTagPresence(PedestrianTag, value); }
        }

        [JsonIgnore]
        public bool IsNonMotorVehicleOccupant
        {
            get { return Tags.Contains(NonMotorVehicleOccupantTag); }
            set { SetTagPresence(NonMotorVehicleOccupantTag, value); }
        }

        [JsonIgnore]
        public string DescriptionLabel
        {
            // Unlike the other field getters in these files, this one passes "Description" as a
            // second argument to GetFieldValue.
            get { return GetFieldValue<string>(DescriptionLabelField, "Description"); }
            set { Fields[DescriptionLabelField] = value; }
        }

        #endregion JsonIgnored Properties

        public NonMotoristType(int id, RowVersion version) : base(id, version) { }
    }
}
