/*
 * Reference-data entry for a license type, with Restricted and Commercial tags shown as
 * IsRestricted and IsCommercial. The getters test Tags, and the setters call SetTagPresence.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class DriverLicenseType : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        #region Tag values

        public const string RestrictedTag = "Restricted";
        /// <summary>
        /// Has the same text as DriverLicenseClass.CommercialTag, but each instance keeps its own
        /// Tags, so the flags are independent.
        /// </summary>
        public const string CommercialTag = "Commercial";

        #endregion Tag values

        public DriverLicenseType(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }


        #region Tags

        [Newtonsoft.Json.JsonIgnore]
        public bool IsRestricted
        {
            get { return Tags.Contains(RestrictedTag); }
            set { SetTagPresence(RestrictedTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsCommercial
        {
            get { return Tags.Contains(CommercialTag); }
            set { SetTagPresence(CommercialTag, value); }
        }

        #endregion Tags
    }
}
