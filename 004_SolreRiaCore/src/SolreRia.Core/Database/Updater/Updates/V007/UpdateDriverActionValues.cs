/*
 * Renames DriverAction rows 10 and 11 in place and adds rows 20 and 21, both marked IsYes and
 * effective from version 1.13.0.0. The renames change only Name, so the two existing rows keep
 * their codes and versions.
 */
using System;
using ECrash.Core;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V007;

/// <summary>
/// Updates the DriverAction names, and adds a couple aggressive driving options
/// </summary>
public class UpdateDriverActionValues : ReferenceDataDatabaseUpdateBase
{
    public override string Id => "007.002 Update DriverAction values";
    private static readonly Version LiveVersion = new Version(1, 13, 0, 0);

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        referenceData.Update<DriverAction>(10, x =>
        {
            x.Name = "Careless driving, inattentive operation, improper driving, or driving without due care";
        });
        referenceData.Update<DriverAction>(11, x =>
        {
            x.Name = "Operating the vehicle in an erratic, reckless, or negligent manner";
        });
        // This step adds rows through AddIfNotPresent rather than Add. As in the other added rows,
        // Order matches the numeric Code: 116 for row 20 and 117 for row 21.
        referenceData.AddIfNotPresent(new DriverAction(20, RowVersion.Empty)
        {
            Code = "116",
            Name = "Aggressive driving",
            Order = 116,
            IsYes = true,
            EffectiveVersion = LiveVersion,
        });
        referenceData.AddIfNotPresent(new DriverAction(21, RowVersion.Empty)
        {
            Code = "117",
            Name = "Road rage",
            Order = 117,
            IsYes = true,
            EffectiveVersion = LiveVersion,
        });
    }
}
