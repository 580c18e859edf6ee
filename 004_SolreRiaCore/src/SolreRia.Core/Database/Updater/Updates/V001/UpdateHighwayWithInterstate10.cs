/*
 * Adds a single Highway record, id 1213, for Interstate 10, with code "10" and the Interstate
 * category.
 */
using System;
using ECrash.Core;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V001;

internal class UpdateHighwayWithInterstate10 : ReferenceDataDatabaseUpdateBase
{
    /// <inheritdoc />
    public override string Id => "001.4 Update highway reference data (LASupport-31)";

    /// <inheritdoc />
    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // The record is built with RowVersion.Empty as a new row, and BypassCodes is set
        // explicitly to an empty array.
        referenceData.Add(new Highway(1213, RowVersion.Empty)
        {
            Code = "10",
            Order = 10,
            Name = "Interstate 10",
            Category = "Interstate",
            IsInterstate = true,
            BypassCodes = Array.Empty<string>()
        });
    }
}
