/*
 * Adds one LicensePlateType record, Id 271 with Code "101", marked with both IsDorneto and
 * IsTemporaryTag.
 */
namespace SolreRia.Core.Database.Updater.Updates.V002;

using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Database.Updater.Updates;

public class AddTemporaryTagToLicensePlateType : ReferenceDataDatabaseUpdateBase
{
    public override string Id => "002.5 Add temporary tag to license plate type";

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // Order is fractional, 2.5, so by Order this type falls between records ordered 2 and 3
        // without changing their values.
        referenceData.AddIfNotPresent(
            nameof(LicensePlateType),
            new LicensePlateType(271, RowVersion.Empty)
            {
                Code = "101",
                Name = "Temporary tag",
                Order = 2.5,
                EffectiveDate = null,
                ExpirationDate = null,
                IsDorneto = true,
                IsTemporaryTag = true,
            });
    }
}
