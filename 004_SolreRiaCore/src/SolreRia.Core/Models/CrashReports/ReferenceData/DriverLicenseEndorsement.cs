/*
 * Reference-data entry for a license endorsement, with one Motorcycle tag flag and one text field,
 * LaCode. The flag reads Tags and writes through SetTagPresence. LaCode reads Fields with a null
 * fallback and writes Fields under LaCodeField.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class DriverLicenseEndorsement : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        #region Tag values

        public const string MotorcycleTag = "Motorcycle";

        #endregion Tag values

        #region Field keys

        /// <summary>
        /// LaCodeField is a Fields key, not a tag: LaCode is stored as a value, not as a member of
        /// Tags.
        /// </summary>
        public const string LaCodeField = "LaCode";

        #endregion Field keys

        public DriverLicenseEndorsement(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }


        #region Tags

        [Newtonsoft.Json.JsonIgnore]
        public bool IsMotorcycle
        {
            get { return Tags.Contains(MotorcycleTag); }
            set { SetTagPresence(MotorcycleTag, value); }
        }

        #endregion Tags

        #region Fields

        [Newtonsoft.Json.JsonIgnore]
        public string LaCode
        {
            get { return GetFieldValue<string>(LaCodeField, null); }
            set { Fields[LaCodeField] = value; }
        }

        #endregion Fields
    }
}
