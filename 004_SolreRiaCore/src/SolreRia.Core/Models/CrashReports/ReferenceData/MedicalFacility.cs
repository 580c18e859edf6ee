/*
 * Medical-facility lookup entry combining one tag flag with five string fields for a street
 * address and parish. The flag is read from Tags and written through SetTagPresence. Each string
 * is read with GetFieldValue<string> under its key and written by assigning Fields[key]. The class
 * is marked [HideCodes] and holds no state beyond what the base keeps in Tags and Fields.
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    [HideCodes]
    public class MedicalFacility : ReferenceDataBase
    {
        #region Tags

        public const string OnlyForFatalInjuryTag = "OnlyForFatalInjury";

        #endregion Tags

        #region Field Keys

        /// <summary>
        /// Each key is used by both accessors of its property, so a value is read back under the
        /// key it was written with; changing a key strands values saved under the old text.
        /// </summary>
        public const string AddressStreetField = "AddressStreet";
        public const string AddressCityField = "AddressCity";
        public const string AddressStateField = "AddressState";
        public const string AddressPostalCodeField = "AddressPostalCode";
        public const string ParishField = "Parish";

        #endregion Field Keys

        #region JsonIgnored Properties

        [JsonIgnore]
        public bool OnlyForFatalInjury
        {
            get { return Tags.Contains(OnlyForFatalInjuryTag); }
            set { SetTagPresence(OnlyForFatalInjuryTag, value); }
        }

        [JsonIgnore]
        public string AddressStreet
        {
            get { return GetFieldValue<string>(AddressStreetField); }
            set { Fields[AddressStreetField] = value; }
        }

        [JsonIgnore]
        public string AddressCity
        {
            get { return GetFieldValue<string>(AddressCityField); }
            set { Fields[AddressCityField] = value; }
        }

        [JsonIgnore]
        public string AddressState
        {
            get { return GetFieldValue<string>(AddressStateField); }
            set { Fields[AddressStateField] = value; }
        }

        [JsonIgnore]
        public string AddressPostalCode
        {
            get { return GetFieldValue<string>(AddressPostalCodeField); }
            set { Fields[AddressPostalCodeField] = value; }
        }

        [JsonIgnore]
        public string Parish
        {
            get { return GetFieldValue<string>(ParishField); }
            set { Fields[ParishField] = value; }
        }

        #endregion JsonIgnored Properties

        public MedicalFacility(int id, RowVersion rowVersion) : base(id, rowVersion) { }
    }
}
