/*
 * Sets the Arrow glyph on VehicleTravelDirection rows 2 through 9 to one of the eight compass
 * arrows, with one referenceData.Update call per id.
 */
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V006;

public class FixVehicleTravelDirectionArrows : ReferenceDataDatabaseUpdateBase
{
    public override string Id =>
        "006.004 Fix VehicleTravelDirection arrows";

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // The ids run clockwise starting from up: 2 points up, 4 right, 6 down and 8 left, and the
        // odd ids take the diagonals between them, so each step of one id turns the arrow 45
        // degrees. Ids outside 2 to 9, including row 12, are not changed here.
        referenceData.Update<VehicleTravelDirection>(2, x =>
        {
            x.Arrow = "↑";
        });
        referenceData.Update<VehicleTravelDirection>(3, x =>
        {
            x.Arrow = "↗";
        });
        referenceData.Update<VehicleTravelDirection>(4, x =>
        {
            x.Arrow = "→";
        });
        referenceData.Update<VehicleTravelDirection>(5, x =>
        {
            x.Arrow = "↘";
        });
        referenceData.Update<VehicleTravelDirection>(6, x =>
        {
            x.Arrow = "↓";
        });
        referenceData.Update<VehicleTravelDirection>(7, x =>
        {
            x.Arrow = "↙";
        });
        referenceData.Update<VehicleTravelDirection>(8, x =>
        {
            x.Arrow = "←";
        });
        referenceData.Update<VehicleTravelDirection>(9, x =>
        {
            x.Arrow = "↖";
        });
    }
}
