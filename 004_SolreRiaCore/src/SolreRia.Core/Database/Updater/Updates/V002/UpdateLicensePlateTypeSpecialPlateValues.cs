/*
 * Marks every LicensePlateType record with Id 5 or higher as both IsDorneto and IsSpecialPlate.
 */
namespace SolreRia.Core.Database.Updater.Updates.V002;

using System.Linq;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Database.Updater.Updates;

public class UpdateLicensePlateTypeSpecialPlateValues : ReferenceDataDatabaseUpdateBase
{
    public override string Id => "002 Update LicensePlateType special plate values";

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // The filter is on Id, not Code: records with Ids below 5 are left alone, and Id 5 is the
        // first one changed. Each matching record is passed to Update with a lambda that sets both
        // flags.
        foreach(var item in referenceData.GetAllDataOfType<LicensePlateType>().Where(x => x.Id >= 5))
        {
            referenceData.Update<LicensePlateType>(item, x =>
            {
                x.IsDorneto = true;
                x.IsSpecialPlate = true;
            });
        }
    }
}
