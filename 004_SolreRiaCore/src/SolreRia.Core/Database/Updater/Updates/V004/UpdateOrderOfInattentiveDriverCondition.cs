/*
 * Moves the condition with identifier 11 to Order 106 by updating that single reference data entry
 * through a setter lambda, without touching its other fields.
 */
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V004
{
    public class UpdateOrderOfInattentiveDriverCondition : ReferenceDataDatabaseUpdateBase
    {
        public override string Id => "004.033 Update order of inattentive driver condition";

        protected override void ApplyUpdate(ReferenceDataList referenceData)
        {
            referenceData.Update<Condition>(11, x => x.Order = 106);
        }
    }
}
