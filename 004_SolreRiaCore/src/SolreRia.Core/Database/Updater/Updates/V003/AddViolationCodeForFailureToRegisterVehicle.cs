/*
 * Adds a single violation code for failure to register a vehicle, passing a fully populated
 * ViolationCode to AddIfNotPresent on the reference data.
 */
using ECrash.Core;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V003
{
    public class AddViolationCodeForFailureToRegisterVehicle : ReferenceDataDatabaseUpdateBase
    {
        public override string Id => "003.02 Add violation code 'fail to register vehicle'";

        protected override void ApplyUpdate(ReferenceDataList referenceData)
        {
            // Code 1704 falls under ViolationCategory 1700, which shares its leading digits, while
            // CodeNumber holds the separate value 47:513.
            referenceData.AddIfNotPresent(new ViolationCode(109, RowVersion.Empty)
            {
                Name = "Fail to register vehicle in Dorneto",
                Code = "1704",
                Category = "Vehicle License Plate, Registration, Title",
                Order = 92.5,
                CodeNumber = "47:513",
                ViolationCategory = "1700"
            });
        }
    }
}
