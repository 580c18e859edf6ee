/*
 * Reference-data entry for a license restriction, with a single AlcoholInterlockDevice tag shown
 * as IsAlcoholInterlockDevice. The getter tests Tags, and the setter passes the tag and the value
 * to SetTagPresence.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class DriverLicenseRestriction : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        #region Tag values

        public const string AlcoholInterlockDeviceTag = "AlcoholInterlockDevice";

        #endregion Tag values

        public DriverLicenseRestriction(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }


        #region Tags

        [Newtonsoft.Json.JsonIgnore]
        public bool IsAlcoholInterlockDevice
        {
            get { return Tags.Contains(AlcoholInterlockDeviceTag); }
            set { SetTagPresence(AlcoholInterlockDeviceTag, value); }
        }

        #endregion Tags
    }
}
