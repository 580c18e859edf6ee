/*
 * Non-vehicular-property-type lookup entry with two ownership tags and five string fields: a
 * vehicle event code and a four-part owner address. Tag flags read Tags and write through
 * SetTagPresence, while string properties read GetFieldValue<string> under their key and write by
 * assigning Fields[key]. Apart from the constructor, every member is either a key constant or a
 * JsonIgnore view over those base collections.
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class NonVehicularPropertyType : ReferenceDataBase
    {
        #region Tags

        /// <summary>
        /// Private and state ownership are separate tags, so an entry may carry both or neither.
        /// </summary>
        public const string PrivatePropertyTag = "PrivateProperty";
        public const string StatePropertyTag = "StateProperty";

        #endregion Tags

        #region Field Keys

        /// <summary>
        /// Held as a string field rather than a tag, so each entry can carry its own event code
        /// text.
        /// </summary>
        public const string VehicleEventCodeKey = "VehicleEventCode";

        #endregion Field Keys

        #region Owner Address

        /// <summary>
        /// These owner-address keys differ from MedicalFacility's Address* keys, so the two classes
        /// store addresses under different names in Fields.
        /// </summary>
        public const string OwnerAddressStreetKey = "OwnerAddressStreet";
        public const string OwnerAddressCityKey = "OwnerAddressCity";
        public const string OwnerAddressStateKey = "OwnerAddressState";
        public const string OwnerAddressPostalCodeKey = "OwnerAddressPostalCode";

        #endregion Owner Address

        #region JsonIgnored Properties

        [JsonIgnore]
        public bool IsPrivateProperty
        {
            get { return Tags.Contains(PrivatePropertyTag); }
            set { SetTagPresence(PrivatePropertyTag, value); }
        }

        [JsonIgnore]
        public bool IsStateProperty
        {
            get { return Tags.Contains(StatePropertyTag); }
            set { SetTagPresence(StatePropertyTag, value); }
        }

        [JsonIgnore]
        public string VehicleEventCode
        {
            get { return GetFieldValue<string>(VehicleEventCodeKey); }
            set { Fields[VehicleEventCodeKey] = value; }
        }

        [JsonIgnore]
        public string OwnerAddressStreet
        {
            get { return GetFieldValue<string>(OwnerAddressStreetKey); }
            set { Fields[OwnerAddressStreetKey] = value; }
        }

        [JsonIgnore]
        public string OwnerAddressCity
        {
            get { return GetFieldValue<string>(OwnerAddressCityKey); }
            set { Fields[OwnerAddressCityKey] = value; }
        }

        [JsonIgnore]
        public string OwnerAddressState
        {
            get { return GetFieldValue<string>(OwnerAddressStateKey); }
            set { Fields[OwnerAddressStateKey] = value; }
        }

        [JsonIgnore]
        public string OwnerAddressPostalCode
        {
            get { return GetFieldValue<string>(OwnerAddressPostalCodeKey); }
            set { Fields[OwnerAddressPostalCodeKey] = value; }
        }

        #endregion JsonIgnored Properties

        public NonVehicularPropertyType(int id, RowVersion version) : base(id, version) { }
    }
}
