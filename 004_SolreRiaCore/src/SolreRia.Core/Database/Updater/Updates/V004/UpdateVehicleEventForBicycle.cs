/*
 * Renames the vehicle event with identifier 22 so that its Name covers pedalcycles, including
 * bicycles; only that property is assigned in the Update lambda.
 */
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V004
{
    public class UpdateVehicleEventForBicycle : ReferenceDataDatabaseUpdateBase
    {
        public override string Id => "004.031 Update vehicle event for bicycle";

        protected override void ApplyUpdate(ReferenceDataList referenceData)
        {
            referenceData.Update<VehicleEvent>(22, x => x.Name = "Collision with pedalcycle (including bicycles)");
        }
    }
}
