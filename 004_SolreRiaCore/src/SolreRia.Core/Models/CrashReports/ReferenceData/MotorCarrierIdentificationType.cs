/*
 * Motor-carrier identification-type lookup entry with four tag-backed flags and one numeric field.
 * Two flags mark whether an identification state and number are needed, two mark the kind of
 * number, and IdentificationNumberLength holds an optional length under a field key. Tag flags
 * read Tags and write via SetTagPresence; the length reads GetFieldValue<int?> and writes
 * Fields[key].
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class MotorCarrierIdentificationType : ReferenceDataBase
    {
        #region Tags

        public const string RequiresIdentificationStateTag = "RequiresIdentificationState";
        public const string RequiresIdentificationNumberTag = "RequiresIdentificationNumber";

        #endregion Tags

        #region Field Keys

        public const string IdentificationNumberLengthField = "IdentificationNumberLength";

        #endregion Field Keys

        #region Code Values

        /// <summary>
        /// Though grouped as code values, these two strings are used as tags: the properties below
        /// test them with Tags.Contains, not against the entry's code.
        /// </summary>
        public const string UsdotNumberTag = "UsdotNumber";
        public const string StateNumberTag = "StateNumber";

        #endregion Code Values

        #region JsonIgnored Properties

        [JsonIgnore]
        public bool RequiresIdentificationState
        {
            get { return Tags.Contains(RequiresIdentificationStateTag); }
            set { SetTagPresence(RequiresIdentificationStateTag, value); }
        }

        [JsonIgnore]
        public bool RequiresIdentificationNumber
        {
            get { return Tags.Contains(RequiresIdentificationNumberTag); }
            set { SetTagPresence(RequiresIdentificationNumberTag, value); }
        }

        /// <summary>
        /// Typed int? so the property can report no length; callers must handle null before
        /// comparing a number's length against it.
        /// </summary>
        [JsonIgnore]
        public int? IdentificationNumberLength
        {
            get { return GetFieldValue<int?>(IdentificationNumberLengthField); }
            set { Fields[IdentificationNumberLengthField] = value; }
        }

        [JsonIgnore]
        public bool IsUsdotNumber
        {
            get { return Tags.Contains(UsdotNumberTag); }
            set { SetTagPresence(UsdotNumberTag, value); }
        }

        [JsonIgnore]
        public bool IsStateNumber
        {
            get { return Tags.Contains(StateNumberTag); }
            set { SetTagPresence(StateNumberTag, value); }
        }

        #endregion JsonIgnored Properties

        public MotorCarrierIdentificationType(int id, RowVersion version) : base(id, version) { }
    }
}
