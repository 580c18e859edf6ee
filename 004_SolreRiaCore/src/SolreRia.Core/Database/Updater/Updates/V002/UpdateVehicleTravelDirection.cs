/*
 * Expires the VehicleTravelDirection records with the odd ids 3 to 9 on one shared date and
 * renames the even ids 2 to 8 to the four compass "-bound" names.
 */
using System;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V002;

public class UpdateVehicleTravelDirection : ReferenceDataDatabaseUpdateBase
{
    /// <inheritdoc />
    public override string Id => "002 Update VehicleTravelDirection to match MMUCC";

    /// <inheritdoc />
    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // All four expirations use the same fixed date, so a change to that date must be repeated
        // in each callback.
        referenceData.Update<VehicleTravelDirection>(3, x =>
        {
            x.ExpirationDate = new DateTime(2021, 10, 29);
        });
        referenceData.Update<VehicleTravelDirection>(5, x =>
        {
            x.ExpirationDate = new DateTime(2021, 10, 29);
        });
        referenceData.Update<VehicleTravelDirection>(7, x =>
        {
            x.ExpirationDate = new DateTime(2021, 10, 29);
        });
        referenceData.Update<VehicleTravelDirection>(9, x =>
        {
            x.ExpirationDate = new DateTime(2021, 10, 29);
        });
        // The renames run after the expirations but touch different ids, so swapping the two
        // groups would give the same result: 2 becomes Northbound, 4 Eastbound, 6 Southbound and 8
        // Westbound.
        referenceData.Update<VehicleTravelDirection>(2, x =>
        {
            x.Name = "Northbound";
        });
        referenceData.Update<VehicleTravelDirection>(4, x =>
        {
            x.Name = "Eastbound";
        });
        referenceData.Update<VehicleTravelDirection>(6, x =>
        {
            x.Name = "Southbound";
        });
        referenceData.Update<VehicleTravelDirection>(8, x =>
        {
            x.Name = "Westbound";
        });
    }
}
