/*
 * Renames DistractionAction rows 4 and 5 in place. The lambdas set only Name, so the rows' IDs,
 * codes and versions are left as they were.
 */
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V007;

/// <summary>
/// Updates the names of DistractionAction options.
/// </summary>
public class UpdateDistractionActionOptions : ReferenceDataDatabaseUpdateBase
{
    public override string Id => "007.000 Update DistractAction options";

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        referenceData.Update<DistractionAction>(4,
            x => { x.Name = "Other distraction or distraction details unknown"; });
        referenceData.Update<DistractionAction>(5, x => { x.Name = "Unknown if distracted"; });
    }
}
