using System;
using ECrash.Core;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V007;

/// <summary>
/// Fixes an error in the original code <see cref="ReworkVehicleManeuver"/>. The original code worked on one system
/// because those records were already assigned new row IDs, but not on other systems. For simplicity, drops and
/// recreates the records again, this time with new row IDs in all databases.
/// </summary>
public class RedoReworkVehicleManeuver : ReferenceDataDatabaseUpdateBase
{
    public override string Id => "007.0045 Rework VehicleManeuver (take 2)";
    /// <summary>
    /// This one value is both the expiration version of the retired rows and the effective version
    /// of the added ones, so changing it moves both ends together.
    /// </summary>
    private static readonly Version LiveVersion = new Version(1, 13, 0, 0);

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        referenceData.Update<VehicleManeuver>(1, x =>
        {
            x.Name = "Movements essentially straight ahead";
            x.ExpirationVersion = LiveVersion;
        });
        // New rows are built with explicit IDs and an empty row version. Order mirrors the numeric
        // Code: Code "100" gets Order 100, and the same holds for rows 30 through 34.
        referenceData.Add(new VehicleManeuver(29, RowVersion.Empty)
        {
            Code = "100",
            Name = "Going straight",
            Category = "General",
            Order = 100,
            EffectiveVersion = LiveVersion
        });

        referenceData.Update<VehicleManeuver>(3, x =>
        {
            x.Name = "Changing lanes";
            x.ExpirationVersion = LiveVersion;
        });
        referenceData.Add(new VehicleManeuver(30, RowVersion.Empty)
        {
            Code = "102",
            Name = "Merging",
            Category = "General",
            Order = 102,
            EffectiveVersion = LiveVersion
        });

        // Row 13's new category, "Entering Traffic Lane", differs from the category of its partner
        // row 31, "Leaving a Parking Position", so the old and new rows land in different groups;
        // rows 18 and 32 split the same way.
        referenceData.Update<VehicleManeuver>(13, x =>
        {
            x.Name = "Entering traffic lane from shoulder";
            x.Category = "Entering Traffic Lane";
            x.ExpirationVersion = LiveVersion;
        });
        referenceData.Add(new VehicleManeuver(31, RowVersion.Empty)
        {
            Code = "200",
            Name = "Leaving a parking position",
            Category = "Leaving a Parking Position",
            Order = 200,
            EffectiveVersion = LiveVersion
        });

        referenceData.Update<VehicleManeuver>(18, x =>
        {
            x.Name = "Leaving traffic lane";
            x.Category = "Leaving Traffic Lane";
            x.ExpirationVersion = LiveVersion;
        });
        referenceData.Add(new VehicleManeuver(32, RowVersion.Empty)
        {
            Code = "300",
            Name = "Entering a parking position",
            Category = "Entering a Parking Position",
            Order = 300,
            EffectiveVersion = LiveVersion
        });

        referenceData.Update<VehicleManeuver>(19, x =>
        {
            x.Name = "Slowing to make left turn";
            x.Category = "Slowing";
            x.ExpirationVersion = LiveVersion;
        });
        referenceData.Add(new VehicleManeuver(33, RowVersion.Empty)
        {
            Code = "400",
            Name = "Slowing",
            Category = "Slowing",
            Order = 400,
            EffectiveVersion = LiveVersion
        });

        // Unlike the 13/31 and 18/32 pairs, row 24 and row 34 share the "Parked / Stopped"
        // category, just as rows 19 and 33 share "Slowing".
        referenceData.Update<VehicleManeuver>(24, x =>
        {
            x.Name = "Stopped, preparing to turn left";
            x.Category = "Parked / Stopped";
            x.ExpirationVersion = LiveVersion;
        });
        referenceData.Add(new VehicleManeuver(34, RowVersion.Empty)
        {
            Code = "501",
            Name = "Stopped",
            Category = "Parked / Stopped",
            Order = 501,
            EffectiveVersion = LiveVersion
        });
    }
}
