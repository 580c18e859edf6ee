/*
 * Sets a fixed expiration date on the WeightRating record with id 4, which keeps the row in the
 * reference data instead of deleting it.
 */
using System;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V002;

public class UpdateWeightRating : ReferenceDataDatabaseUpdateBase
{
    /// <inheritdoc />
    public override string Id => "002 Update WeightRating to remove 970";

    /// <inheritdoc />
    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // Only ExpirationDate changes; the record's other fields keep their stored values.
        referenceData.Update<WeightRating>(4, x =>
        {
            x.ExpirationDate = new DateTime(2022, 7, 5);
        });
    }
}
