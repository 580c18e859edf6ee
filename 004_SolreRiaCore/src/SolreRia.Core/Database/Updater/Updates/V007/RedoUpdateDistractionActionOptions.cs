using System;
using ECrash.Core;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V007;

/// <summary>
/// Fixes an error in the original code <see cref="UpdateDistractionActionOptions"/>. The original code worked on
/// one system because those records were already assigned new row IDs, but not on other systems. For simplicity, drops
/// and recreates the records again, this time with new row IDs in all databases.
/// </summary>
public class RedoUpdateDistractionActionOptions : ReferenceDataDatabaseUpdateBase
{
    public override string Id => "007.0005 Update DistractAction options (take 2)";
    /// <summary>
    /// This must match LiveVersion in the other V007 updates so that replacements take effect at
    /// the same version.
    /// </summary>
    private static readonly Version LiveVersion = new Version(1, 13, 0, 0);

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // Row 4 is expired, not renamed. The name that UpdateDistractionActionOptions gave it
        // moves to new row 7, code 980.
        referenceData.Update<DistractionAction>(4, x =>
        {
            x.Name = "Other distraction";
            x.ExpirationVersion = LiveVersion;
        });
        referenceData.Add(new DistractionAction(7, RowVersion.Empty) {
            Code = "980",
            Name = "Other distraction or distraction details unknown",
            Order = 980,
            Tags = { "Other", "RequiresDescription" },
            EffectiveVersion = LiveVersion,
        });

        referenceData.Update<DistractionAction>(5, x =>
        {
            x.Name = "Unknown distraction";
            x.ExpirationVersion = LiveVersion;
        });
        // Of the added rows, only this one carries a CommonTags.Default tag. Keep that tag on a
        // single row.
        referenceData.Add(new DistractionAction(8, RowVersion.Empty) {
            Code = "999",
            Name = "Unknown if distracted",
            Order = 999,
            Tags = { "Unknown", CommonTags.Default("Unknown") },
            EffectiveVersion = LiveVersion,
        });
    }
}
