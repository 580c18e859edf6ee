/*
 * Reference-data entry for drug-use suspicion, with one DriverLeftScene tag. The same-named
 * property tests Tags on read, calls SetTagPresence on write, and is skipped by Newtonsoft.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class DrugUseSuspicion : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        #region Tag values

        public const string DriverLeftSceneTag = "DriverLeftScene";

        #endregion Tag values

        public DrugUseSuspicion(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }


        #region Tags

        [Newtonsoft.Json.JsonIgnore]
        public bool DriverLeftScene
        {
            get { return Tags.Contains(DriverLeftSceneTag); }
            set { SetTagPresence(DriverLeftSceneTag, value); }
        }

        #endregion Tags
    }
}
