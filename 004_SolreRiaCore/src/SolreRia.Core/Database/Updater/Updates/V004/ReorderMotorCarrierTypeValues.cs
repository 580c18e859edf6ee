/*
 * Sets the Order of MotorCarrierType row 5 to 0, found by id.
 */
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V004
{
    public class ReorderMotorCarrierTypeValues : ReferenceDataDatabaseUpdateBase
    {
        /// <inheritdoc/>
        public override string Id => "004.010 Reorder MotorCarrierType values";

        /// <inheritdoc/>
        protected override void ApplyUpdate(ReferenceDataList referenceData)
        {
            var currentOrder003 = referenceData.GetById<MotorCarrierType>(5);

            // The check skips the Update call when Order is already 0, so running the update again
            // changes nothing.
            if (currentOrder003.Order != 0)
            {
                referenceData.Update(currentOrder003, x => x.Order = 0);
            }
        }
    }
}
