/*
 * Renames the tow status with identifier 3 through an Update call whose lambda replaces only the
 * Name property.
 */
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V004
{
    public class UpdateTowStatusForTowedDueToDisablingDamage : ReferenceDataDatabaseUpdateBase
    {
        public override string Id => "004.040 Update tow status for towed due to disabling damage (solreRia3-361)";

        protected override void ApplyUpdate(ReferenceDataList referenceData)
        {
            // The new Name is the full display text, including the parenthetical about a vehicle
            // that will be towed later.
            referenceData.Update<TowStatus>(3, x => x.Name = "Towed (or will be towed) due to disabling damage");
        }
    }
}
