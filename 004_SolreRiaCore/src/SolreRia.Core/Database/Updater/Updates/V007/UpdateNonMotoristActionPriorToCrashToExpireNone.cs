/*
 * Sets ExpirationVersion on the NonMotoristActionPriorToCrash row with id 1 to LiveVersion,
 * through one referenceData.Update call.
 */
using System;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V007;

public class UpdateNonMotoristActionPriorToCrashToExpireNone : ReferenceDataDatabaseUpdateBase
{
    private static readonly Version LiveVersion = new Version(1, 13, 0, 1319);

    public override string Id =>
        "007.006 Update NonMotoristActionPriorToCrash to expire none";

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        referenceData.Update<NonMotoristActionPriorToCrash>(1, x =>
        {
            x.ExpirationVersion = LiveVersion;
        });
    }
}
