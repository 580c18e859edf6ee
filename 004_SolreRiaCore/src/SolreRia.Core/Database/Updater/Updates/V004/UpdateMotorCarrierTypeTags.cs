/*
 * Sets IsNo to false on motor carrier types 3 and 4 through Update calls on the reference data.
 */
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V004
{
    public class UpdateMotorCarrierTypeTags : ReferenceDataDatabaseUpdateBase
    {
        public override string Id => "004.070 Update MotorCarrierType tags";

        protected override void ApplyUpdate(ReferenceDataList referenceData)
        {
            // Each Update call names the entry type and identifier, and the lambda assigns only
            // one property.
            referenceData.Update<MotorCarrierType>(3, x => x.IsNo = false);
            referenceData.Update<MotorCarrierType>(4, x => x.IsNo = false);
        }
    }
}
