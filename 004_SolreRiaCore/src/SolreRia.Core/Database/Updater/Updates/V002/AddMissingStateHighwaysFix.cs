/*
 * Writes two Highway records: it overwrites the Id 1213 record with Interstate 10 data using
 * AddOrReplace, then offers the Id 1233 highway with Code 1255 through AddIfNotPresent.
 */
namespace SolreRia.Core.Database.Updater.Updates.V002;

using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Database.Updater.Updates;

public class AddMissingStateHighwaysFix : ReferenceDataDatabaseUpdateBase
{
    public override string Id => "002.6.2 Fix highway ID collision";

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // Unlike the 1233 entry, this record sets IsInterstate and leaves IsState, EffectiveDate
        // and ExpirationDate unset.
        referenceData.AddOrReplace(
            nameof(Highway),
            new Highway(1213, RowVersion.Empty)
            {
                Code = "10",
                Name = "Interstate 10",
                Order = 10,
                Category = "Interstate",
                IsInterstate = true,
                BypassCodes = [],
            });

        // Same values as the first entry of the 002.6 update; if that one is edited, this copy
        // must change with it.
        referenceData.AddIfNotPresent(
            nameof(Highway),
            new Highway(1233, RowVersion.Empty)
            {
                Code = "1255",
                Name = "LA Highway 1255",
                Order = 1255,
                Category = "LA Highway",
                EffectiveDate = null,
                ExpirationDate = null,
                IsState = true,
                BypassCodes = [],
            });
    }
}
