/*
 * Adds one violation category and five violation codes, each through AddIfNotPresent keyed by the
 * type name from nameof. The category with Code "150" comes first. Three codes point back to it
 * both by ViolationCategory "150" and by Category text equal to its Name. The other two point to
 * categories "1700" and "300", which this update does not add.
 */
namespace SolreRia.Core.Database.Updater.Updates.V002
{
    using ECrash.Core.Database.Updater.Updates;
    using ECrash.Core.Models.ReferenceData;
    using SolreRia.Core.Models.CrashReports.ReferenceData;

    public class AddCitations : ReferenceDataDatabaseUpdateBase
    {
        public override string Id => "002.7 Add citations";

        protected override void ApplyUpdate(ReferenceDataList referenceData)
        {
            // Id 20, with an Order of 150 that matches its Code number.
            referenceData.AddIfNotPresent(nameof(ViolationCategory), new ViolationCategory(20, ECrash.Core.RowVersion.Empty)
            {
                Code = "150",
                Name = "Compulsory Liability Insurance",
                Order = 150,
            });
            // For ids 102 to 104 the Order equals the id. Their Code strings, 151 to 153, follow
            // on from the category's 150.
            referenceData.AddIfNotPresent(nameof(ViolationCode), new ViolationCode(102, ECrash.Core.RowVersion.Empty)
            {
                Code = "151",
                Name = "Liability insurance coverage policy with liability limits",
                CodeNumber = "32:861",
                Category = "Compulsory Liability Insurance",
                ViolationCategory = "150",
                Order = 102,
            });
            referenceData.AddIfNotPresent(nameof(ViolationCode), new ViolationCode(103, ECrash.Core.RowVersion.Empty)
            {
                Code = "152",
                Name = "Evidence of liability insurance contained in vehicle",
                CodeNumber = "32:863.1",
                Category = "Compulsory Liability Insurance",
                ViolationCategory = "150",
                Order = 103,
            });
            referenceData.AddIfNotPresent(nameof(ViolationCode), new ViolationCode(104, ECrash.Core.RowVersion.Empty)
            {
                Code = "153",
                Name = "Criminal sanctions for operating motor vehicle with no insurance",
                CodeNumber = "32:865",
                Category = "Compulsory Liability Insurance",
                ViolationCategory = "150",
                Order = 104,
            });
            // Orders 4.5 and, below, 89.5 are fractional values unrelated to the ids 105 and 106.
            referenceData.AddIfNotPresent(nameof(ViolationCode), new ViolationCode(105, ECrash.Core.RowVersion.Empty)
            {
                Code = "1703",
                Name = "Fraudulent use of MVI certificate",
                CodeNumber = "32:1308",
                Category = "Vehicle License Plate, Registration, Title",
                ViolationCategory = "1700",
                Order = 4.5,
            });
            referenceData.AddIfNotPresent(nameof(ViolationCode), new ViolationCode(106, ECrash.Core.RowVersion.Empty)
            {
                Code = "305",
                Name = "Driving while license is suspended",
                CodeNumber = "32:415",
                Category = "Driver's License Law",
                ViolationCategory = "300",
                Order = 89.5,
            });
        }
    }
}
