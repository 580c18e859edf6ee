/*
 * Reference-data entry for placard status, with two independent tags, HadPlacard and
 * HadHazardousMaterials. Each is shown as a boolean flag backed by Tags.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class HazardousMaterialsPlacardStatus : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        #region Tag values

        public const string HadPlacardTag = "HadPlacard";
        public const string HadHazardousMaterialsTag = "HadHazardousMaterials";

        #endregion Tag values

        public HazardousMaterialsPlacardStatus(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }


        #region Tags

        /// <summary>
        /// There is no JsonIgnore on these flags, so Newtonsoft's default settings write them as
        /// properties of their own, alongside whatever Tags holds.
        /// </summary>
        public bool HadPlacard
        {
            get { return Tags.Contains(HadPlacardTag); }
            set { SetTagPresence(HadPlacardTag, value); }
        }

        public bool HadHazardousMaterials
        {
            get { return Tags.Contains(HadHazardousMaterialsTag); }
            set { SetTagPresence(HadHazardousMaterialsTag, value); }
        }

        #endregion Tags
    }
}
