/*
 * Reference-data entry for a license status. It has two tag flags and a regular-expression pattern
 * kept in Fields, which IsMatchFor applies to a status string.
 */
using System.Text.RegularExpressions;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class DriverLicenseStatus : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        #region Tag values

        public const string RequiresLicenseInformationTag = "RequiresLicenseInformation";
        public const string NotLicensedTag = "NotLicensed";

        #endregion Tag values

        #region Field keys

        public const string RegexKey = "Regex";

        #endregion Field keys

        public DriverLicenseStatus(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }


        #region Tags

        /// <summary>
        /// These flags drop the Is prefix but work like the others: Tags is tested on read, and
        /// SetTagPresence is called on write.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool RequiresLicenseInformation
        {
            get { return Tags.Contains(RequiresLicenseInformationTag); }
            set { SetTagPresence(RequiresLicenseInformationTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool NotLicensed
        {
            get { return Tags.Contains(NotLicensedTag); }
            set { SetTagPresence(NotLicensedTag, value); }
        }

        #endregion Tags

        #region Fields

        [Newtonsoft.Json.JsonIgnore]
        public string Regex
        {
            get { return GetFieldValue<string>(RegexKey, null); }
            set { Fields[RegexKey] = value; }
        }

        public bool IsMatchFor(string status)
        {
            // Regex here is the property, so the framework type is written in full. A missing
            // pattern returns false. An unanchored pattern such as "SUS" also matches "SUSPENDED",
            // and a null status makes Regex.IsMatch throw.
            var regex = Regex;
            return regex != null && System.Text.RegularExpressions.Regex.IsMatch(status, regex);
        }

        #endregion Fields
    }
}
