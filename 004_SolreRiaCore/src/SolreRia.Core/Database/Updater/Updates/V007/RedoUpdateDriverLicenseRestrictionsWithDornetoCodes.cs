using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V007;

/// <summary>
/// Fixes an error in the original code. The original code worked on one system because those records were already
/// assigned new row IDs, but not on other systems, so these refs IDs were incorrect.
/// </summary>
public class RedoUpdateDriverLicenseRestrictionsWithDornetoCodes : ReferenceDataDatabaseUpdateBase
{
    public override string Id => "007.0035 Update DriverLicenseRestrictions with Dorneto codes (take 2)";

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // Only the names change here. Nothing is expired or added, so rows 21 and 22 keep their
        // IDs. Each name starts with its code, as in "63 - ".
        referenceData.Update<DriverLicenseRestriction>(21,
            x => { x.Name = "63 - Class B passenger endorsement"; });
        referenceData.Update<DriverLicenseRestriction>(22,
            x => { x.Name = "64 - Class C passenger endorsement"; });
    }
}
