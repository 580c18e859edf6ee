/*
 * Reference-data entry for a license plate type, with five tag flags backed by Tags and one
 * formatting method, FormatTagNumber. That method changes a number only for entries flagged
 * IsSpecialPlate.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class LicensePlateType : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        #region Tag values

        public const string OutOfStateTag = "OutOfState";
        public const string DornetoTag = "Dorneto";
        public const string SpecialPlateTag = "SpecialPlate";
        public const string TemporaryTag = "Temporary";
        public const string PersonalizedTag = "Personalized";

        #endregion Tag values

        public LicensePlateType(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }


        #region Tags

        [Newtonsoft.Json.JsonIgnore]
        public bool IsOutOfState
        {
            get { return Tags.Contains(OutOfStateTag); }
            set { SetTagPresence(OutOfStateTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsDorneto
        {
            get { return Tags.Contains(DornetoTag); }
            set { SetTagPresence(DornetoTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsSpecialPlate
        {
            get { return Tags.Contains(SpecialPlateTag); }
            set { SetTagPresence(SpecialPlateTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsTemporaryTag
        {
            get { return Tags.Contains(TemporaryTag); }
            set { SetTagPresence(TemporaryTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsPersonalized
        {
            get { return Tags.Contains(PersonalizedTag); }
            set { SetTagPresence(PersonalizedTag, value); }
        }

        #endregion Tags

        public string FormatTagNumber(string tagNumber)
        {
            // Null passes through as null before IsSpecialPlate is checked.
            if (tagNumber == null)
            {
                return null;
            }

            if (!IsSpecialPlate)
            {
                return tagNumber;
            }

            // Prefixes Code and left-pads the number with zeros to a total of eight characters.
            // For example, Code "AB" and "123" give "AB" + "000123" = "AB000123". A number already
            // at or past the pad width is left as is, so the result can be longer than eight. A
            // Code longer than eight makes PadLeft throw ArgumentOutOfRangeException.
            return Code + tagNumber.PadLeft(8 - Code.Length, '0');
        }
    }
}
