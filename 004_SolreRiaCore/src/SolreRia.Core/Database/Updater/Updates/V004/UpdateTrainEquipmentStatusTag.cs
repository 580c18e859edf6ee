/*
 * Sets IsEventDataRecorderEquipped to true on the train equipment status with identifier 6, a
 * single-property change made through Update on the reference data.
 */
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V004
{
    public class UpdateTrainEquipmentStatusTag : ReferenceDataDatabaseUpdateBase
    {
        public override string Id => "004.002 Update train equipment status tag";

        protected override void ApplyUpdate(ReferenceDataList referenceData)
        {
            referenceData.Update<TrainEquipmentStatus>(6, x => x.IsEventDataRecorderEquipped = true);
        }
    }
}
