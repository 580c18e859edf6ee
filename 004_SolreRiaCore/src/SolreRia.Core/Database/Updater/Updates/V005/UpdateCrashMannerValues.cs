/*
 * Revises CrashManner entries by id: help text for 1, 12 and 13, an expiration version for 9, 10,
 * 18 and 19, and names, categories and sort orders for others. Ids 17 and 20 are each updated
 * twice, first the name and then the order, through separate Update calls.
 */
using System;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V005
{
	public class UpdateCrashMannerValues : ReferenceDataDatabaseUpdateBase
	{
		public override string Id => "005.001 Update CrashManner values";

		protected override void ApplyUpdate(ReferenceDataList referenceData)
		{
			referenceData.Update<CrashManner>(1, x => x.HelpText = "Non-collision, non-motorist (bicycle, pedestrian, etc.), train, parked vehicle, etc.");
			referenceData.Update<CrashManner>(12, x => x.HelpText = "Same or opposite direction of travel");
			referenceData.Update<CrashManner>(13, x => x.HelpText = "Same or opposite direction of travel");

			referenceData.Update<CrashManner>(9, x => x.ExpirationVersion = ExpirationVersion);
			referenceData.Update<CrashManner>(10, x => x.ExpirationVersion = ExpirationVersion);
			referenceData.Update<CrashManner>(18, x => x.ExpirationVersion = ExpirationVersion);
			referenceData.Update<CrashManner>(19, x => x.ExpirationVersion = ExpirationVersion);

			referenceData.Update<CrashManner>(3, x => x.Name = "Angle - left opposite direction");
			referenceData.Update<CrashManner>(15, x =>
			{
				x.Name = "Angle - left across flow";
				x.Category = "Angle";
				// Order 105.1 and 105.2 place entries 15 and 16 between Order 105 and 106, next to
				// the other angle entries.
				x.Order = 105.1;
			});

			referenceData.Update<CrashManner>(16, x =>
			{
				x.Name = "Angle - right across flow";
				x.Category = "Angle";
				x.Order = 105.2;
			});
			referenceData.Update<CrashManner>(17, x => x.Name = "Sideswipe - opposite direction");
			referenceData.Update<CrashManner>(20, x => x.Name = "Sideswipe - same direction");

			// These decimal orders move entries into new positions without renumbering the others,
			// e.g. 200.502 sorts after 200.5 and before 200.51.
			referenceData.Update<CrashManner>(6, x => x.Order = 100.104);
			referenceData.Update<CrashManner>(17, x => x.Order = 200.502);
			referenceData.Update<CrashManner>(20, x => x.Order = 200.505);
		}

		private static readonly Version ExpirationVersion = new Version(1, 8, 0, 0);
	}
}
