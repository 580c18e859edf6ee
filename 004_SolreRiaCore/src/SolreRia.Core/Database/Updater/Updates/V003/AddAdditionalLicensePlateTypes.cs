/*
 * Adds two license plate types to the reference data through AddIfNotPresent, each with a fixed
 * identifier, name, code, order and the IsDorneto flag set.
 */
using ECrash.Core;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V003
{
    public class AddAdditionalLicensePlateTypes : ReferenceDataDatabaseUpdateBase
    {
        public override string Id => "003.01 Add additional license plate types";

        protected override void ApplyUpdate(ReferenceDataList referenceData)
        {
            // Order is a double, so values such as 2.6 and 2.7 can be fractional rather than
            // whole.
            referenceData.AddIfNotPresent(new LicensePlateType(272, RowVersion.Empty) { Name = "Apportioned", Code = "102", Order = 2.6, IsDorneto = true });
            referenceData.AddIfNotPresent(new LicensePlateType(273, RowVersion.Empty) { Name = "Public", Code = "103", Order = 2.7, IsDorneto = true });
        }
    }
}
