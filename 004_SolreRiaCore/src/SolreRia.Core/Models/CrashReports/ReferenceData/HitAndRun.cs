/*
 * Reference-data entry for hit-and-run, with DriverLeftScene and VehicleLeftScene tags. Each is
 * shown as a JsonIgnore flag that tests Tags on read and calls SetTagPresence on write.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class HitAndRun : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        #region Tag values

        /// <summary>
        /// Has the same text as DrugUseSuspicion.DriverLeftSceneTag, but each class declares its
        /// own constant, and each instance keeps its own Tags.
        /// </summary>
        public const string DriverLeftSceneTag = "DriverLeftScene";
        public const string VehicleLeftSceneTag = "VehicleLeftScene";

        #endregion Tag values

        public HitAndRun(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }


        #region Tags

        [Newtonsoft.Json.JsonIgnore]
        public bool DriverLeftScene
        {
            get { return Tags.Contains(DriverLeftSceneTag); }
            set { SetTagPresence(DriverLeftSceneTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool VehicleLeftScene
        {
            get { return Tags.Contains(VehicleLeftSceneTag); }
            set { SetTagPresence(VehicleLeftSceneTag, value); }
        }

        #endregion Tags
    }
}
