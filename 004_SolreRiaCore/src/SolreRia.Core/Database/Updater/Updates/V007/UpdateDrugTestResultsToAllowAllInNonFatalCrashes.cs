/*
 * Expires DrugTestResult rows 5 through 11 at LiveVersion and marks rows 12 through 442 as valid
 * for non-fatal crashes, looping over each id range and calling referenceData.Update once per id.
 */
using System;
using ECrash.Core;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V007;

public class UpdateDrugTestResultsToAllowAllInNonFatalCrashes : ReferenceDataDatabaseUpdateBase
{
    private static readonly Version LiveVersion = new Version(1, 13, 0, 0);

    public override string Id =>
        "007.005 Update DrugTestResults to allow all in non fatal crashes";

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        for (var id = 5; id <= 11; id++)
        {
            referenceData.Update<DrugTestResult>(id, x =>
            {
                x.ExpirationVersion = LiveVersion;
            });
        }

        // Both bounds are inclusive, so this loop makes 442 − 12 + 1 = 431 Update calls; the loop
        // above makes 7.
        for (var id = 12; id <= 442; id++)
        {
            referenceData.Update<DrugTestResult>(id, x =>
            {
                x.IsValidForNonFatalCrash = true;
            });
        }
    }
}
