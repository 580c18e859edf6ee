/*
 * Retires one JunctionLocation value by giving it an expiration date rather than removing it.
 */
namespace SolreRia.Core.Database.Updater.Updates.V002;

using System;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;

public class UpdateJunctionLocationRemoveNonJunction : ReferenceDataDatabaseUpdateBase
{
    public override string Id => "002.2 Remove Non-Junction from JunctionLocation values";

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // Targets Id 7; only ExpirationDate is assigned, so the lambda leaves the record's other
        // fields as they were.
        referenceData.Update<JunctionLocation>(7, x =>
        {
            x.ExpirationDate = new DateTime(2021, 11, 04);
        });
    }
}
