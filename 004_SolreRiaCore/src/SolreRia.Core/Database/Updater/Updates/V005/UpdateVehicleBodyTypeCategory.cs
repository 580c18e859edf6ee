/*
 * Renames the category "Cycle / Low Speed" to "Cycle / Off Road / Recreation" on every
 * VehicleBodyType that carries it. The other fields are left as they are.
 */
using System.Linq;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V005
{
	public class UpdateVehicleBodyTypeCategory : ReferenceDataDatabaseUpdateBase
	{
		public override string Id => "005.003 Update VehicleBodyType category to cycle / off road / recreation";

		protected override void ApplyUpdate(ReferenceDataList referenceData)
		{
			// The literal calls Equals, so the match is exact and case-sensitive, and an item
			// whose Category is null is skipped without an exception.
			foreach (var item in referenceData.GetAllDataOfType<VehicleBodyType>().Where(vbt => "Cycle / Low Speed".Equals(vbt.Category)))
			{
				referenceData.Update<VehicleBodyType>(item, x => x.Category = "Cycle / Off Road / Recreation");
			}
		}
	}
}
