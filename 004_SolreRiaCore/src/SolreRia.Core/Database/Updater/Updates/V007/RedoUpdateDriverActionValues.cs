using System;
using ECrash.Core;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V007;

/// <summary>
/// Fixes an error in the original code <see cref="UpdateDriverActionValues"/>. The original code worked on
/// one system because those records were already assigned new row IDs, but not on other systems. For simplicity, drops
/// and recreates the records again, this time with new row IDs in all databases.
/// </summary>
public class RedoUpdateDriverActionValues : ReferenceDataDatabaseUpdateBase
{
    public override string Id => "007.0025 Update DriverAction values (take 2)";
    /// <summary>
    /// Expiry and effectivity share this value, so rows 10 and 11 switch over to rows 22 and 23 at
    /// one version.
    /// </summary>
    private static readonly Version LiveVersion = new Version(1, 13, 0, 0);

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // The names that UpdateDriverActionValues put on rows 10 and 11 move to new rows 22 and
        // 23, codes 108 and 109. The old rows keep broader names and expire.
        referenceData.Update<DriverAction>(10, x =>
        {
            x.Name = "Operated motor vehicle in inattentive, careless, negligent, or erratic manner";
            x.ExpirationVersion = LiveVersion;
        });
        // IsYes is true here, as on rows 20 and 21, so all the added driver actions count as yes
        // answers.
        referenceData.Add(new DriverAction(22, RowVersion.Empty) {
            Code = "108",
            Name = "Careless driving, inattentive operation, improper driving, or driving without due care",
            Order = 108,
            IsYes = true,
            EffectiveVersion = LiveVersion,
        });

        referenceData.Update<DriverAction>(11, x =>
        {
            x.Name = "Operated motor vehicle in reckless or aggressive manner";
            x.ExpirationVersion = LiveVersion;
        });
        referenceData.Add(new DriverAction(23, RowVersion.Empty) {
            Code = "109",
            Name = "Operating the vehicle in an erratic, reckless, or negligent manner",
            Order = 109,
            IsYes = true,
            EffectiveVersion = LiveVersion,
        });
    }
}
