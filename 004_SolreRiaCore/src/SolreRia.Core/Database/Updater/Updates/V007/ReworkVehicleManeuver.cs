/*
 * Renames six VehicleManeuver rows in place and expires thirteen others at version 1.13.0.0. Rows
 * 1 and 3 get new names only; rows 13, 18, 19 and 24 also get new categories. No row is added and
 * no effective version is set, so the renamed rows keep their IDs.
 */
using System;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V007;

/// <summary>
/// Reworks the original VehicleManeuver names and categories, and expires unused options.
/// </summary>
public class ReworkVehicleManeuver : ReferenceDataDatabaseUpdateBase
{
    public override string Id => "007.004 Rework VehicleManeuver";
    private static readonly Version LiveVersion = new Version(1, 13, 0, 0);

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // Each lambda only assigns fixed values, so applying it again leaves the row unchanged.
        referenceData.Update<VehicleManeuver>(1, x =>
        {
            x.Name = "Going straight";
        });
        referenceData.Update<VehicleManeuver>(3, x =>
        {
            x.Name = "Merging";
        });
        referenceData.Update<VehicleManeuver>(13, x =>
        {
            x.Name = "Leaving a parking position";
            x.Category = "Leaving A Parking Position";
        });
        referenceData.Update<VehicleManeuver>(18, x =>
        {
            x.Name = "Entering a parking position";
            x.Category = "Entering A Parking Position";
        });
        referenceData.Update<VehicleManeuver>(19, x =>
        {
            x.Name = "Slowing";
            x.Category = "Slowing";
        });
        referenceData.Update<VehicleManeuver>(24, x =>
        {
            x.Name = "Stopped";
            x.Category = "Stopped";
        });

        // These thirteen rows get only an ExpirationVersion of LiveVersion. None of the six
        // renamed rows is among them, so each row touched here is either renamed or expired, never
        // both.
        referenceData.Update<VehicleManeuver>(6, x => { x.ExpirationVersion = LiveVersion; });
        referenceData.Update<VehicleManeuver>(10, x => { x.ExpirationVersion = LiveVersion; });
        referenceData.Update<VehicleManeuver>(11, x => { x.ExpirationVersion = LiveVersion; });
        referenceData.Update<VehicleManeuver>(12, x => { x.ExpirationVersion = LiveVersion; });
        referenceData.Update<VehicleManeuver>(14, x => { x.ExpirationVersion = LiveVersion; });
        referenceData.Update<VehicleManeuver>(15, x => { x.ExpirationVersion = LiveVersion; });
        referenceData.Update<VehicleManeuver>(16, x => { x.ExpirationVersion = LiveVersion; });
        referenceData.Update<VehicleManeuver>(17, x => { x.ExpirationVersion = LiveVersion; });
        referenceData.Update<VehicleManeuver>(20, x => { x.ExpirationVersion = LiveVersion; });
        referenceData.Update<VehicleManeuver>(21, x => { x.ExpirationVersion = LiveVersion; });
        referenceData.Update<VehicleManeuver>(22, x => { x.ExpirationVersion = LiveVersion; });
        referenceData.Update<VehicleManeuver>(25, x => { x.ExpirationVersion = LiveVersion; });
        referenceData.Update<VehicleManeuver>(26, x => { x.ExpirationVersion = LiveVersion; });
    }
}
