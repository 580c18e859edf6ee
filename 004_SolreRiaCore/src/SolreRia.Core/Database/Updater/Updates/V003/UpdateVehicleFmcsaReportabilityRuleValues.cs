/*
 * Supplies the VehicleFmcsaReportabilityRule entries that the add-or-update base applies, read
 * from an embedded JSON file rather than built in code.
 */
using System.Collections.Generic;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V003
{
    public class UpdateVehicleFmcsaReportabilityRuleValues : AddOrUpdateFromJsonReferenceDataUpdateBase
    {
        public override string Id => "003.03 Update VehicleFmcsaReportabilityRule values";

        /// <summary>
        /// Passes this class's runtime type along with the file name to the loader.
        /// </summary>
        protected override IEnumerable<ReferenceDataBase> LoadUpdatedReferenceData() => LoadReferenceDataTypeFromEmbeddedJsonFile<VehicleFmcsaReportabilityRule>(GetType(), "VehicleFmcsaReportabilityRule-003-03.json");
    }
}
