/*
 * Renames one CrashManner record in place.
 */
namespace SolreRia.Core.Database.Updater.Updates.V002;

using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Database.Updater.Updates;

public class UpdateCrashManner000Name : ReferenceDataDatabaseUpdateBase
{
    public override string Id => "002 Update CrashManner 000 name";

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // The record is picked by Id 1, not by a code; the lambda changes only Name and assigns
        // nothing else.
        referenceData.Update<CrashManner>(1, x =>
        {
            x.Name = "Not a collision between two motor vehicles in transport";
        });
    }
}
