/*
 * Renames the VehicleAutomationSystemLevel entries with ids 1 through 6 so each name states its
 * SAE automation level. Only Name changes.
 */
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V006
{
	public class UpdateVehicleAutomationSystemLevelsToMatchSaeChart : ReferenceDataDatabaseUpdateBase
	{
		public override string Id => "006.000 Update VehicleAutomationSystemLevel values to reflect the SAE chart";

		protected override void ApplyUpdate(ReferenceDataList referenceData)
		{
			// The level in each name is the id minus one, so id 1 is Level 0 and id 6 is Level 5.
			referenceData.Update<VehicleAutomationSystemLevel>(1, x => x.Name = "No automation (SAE Level 0)");
			referenceData.Update<VehicleAutomationSystemLevel>(2, x => x.Name = "Driver assistance (SAE Level 1)");
			referenceData.Update<VehicleAutomationSystemLevel>(3, x => x.Name = "Partial automation (SAE Level 2)");
			referenceData.Update<VehicleAutomationSystemLevel>(4, x => x.Name = "Conditional automation (SAE Level 3)");
			referenceData.Update<VehicleAutomationSystemLevel>(5, x => x.Name = "High automation (SAE Level 4)");
			referenceData.Update<VehicleAutomationSystemLevel>(6, x => x.Name = "Full automation (SAE Level 5)");
		}
	}
}
