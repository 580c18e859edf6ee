/*
 * Replaces the CanBeEngagedIfPresent list on the VehicleAutomationSystemLevel row with id 1 with a
 * fixed set of eight code strings.
 */
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V006;

public class UpdateVehicleAutomationSystemLevelAllowedValues : ReferenceDataDatabaseUpdateBase
{
    public override string Id =>
        "006.005 Update VehicleAutomationSystemLevel allowed values";

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        referenceData.Update<VehicleAutomationSystemLevel>(1, x =>
        {
            // The new array replaces the whole list rather than adding to it, so any code that was
            // present before but is not listed here is removed from the row.
            x.CanBeEngagedIfPresent = new[]
            {
                "000",
                "100",
                "101",
                "102",
                "103",
                "104",
                "199",
                "999"
            };
        });
    }
}
