/*
 * Adds an inattentive entry to both the DistractionAction and Condition lists. It also renames two
 * existing DistractionAction rows, found by id.
 */
using ECrash.Core;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V004
{
    public class AddInattentiveDistractionDataTypes : ReferenceDataDatabaseUpdateBase
    {
        /// <inheritdoc/>
        public override string Id => "004.030 Add inattentive distraction data types";

        /// <inheritdoc/>
        protected override void ApplyUpdate(ReferenceDataList referenceData)
        {
            // On this action row, Order equals its code 200, and both IsYes and IsInattentive are
            // set.
            referenceData.AddIfNotPresent(new DistractionAction(6, RowVersion.Empty)
            {
                Name = "Inattentive",
                Code = "200",
                Order = 200,
                IsYes = true,
                IsInattentive = true,
            });

            // Order 1 is not tied to code 106, unlike the action row above, whose Order matches
            // its code.
            referenceData.AddIfNotPresent(new Condition(11, RowVersion.Empty)
            {
                Name = "Inattentive/distracted",
                Code = "106",
                Order = 1,
                IsInattentive = true,
            });

            // These calls select rows 4 and 5 by id and change only Name. Rows 4 and 5 are
            // separate from the new row 6, which keeps its own name.
            referenceData.Update<DistractionAction>(4, x => x.Name = "Other distraction");
            referenceData.Update<DistractionAction>(5, x => x.Name = "Unknown distraction");
        }
    }
}
