/*
 * Adds a Not on trafficway row with IsNotOnTrafficway set to four reference data types: vehicle
 * travel direction, trafficway travel direction, roadway alignment and roadway grade. Each row has
 * a fixed id and goes through AddIfNotPresent rather than a plain add.
 */
using ECrash.Core;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V006;

public class AddNotOnTrafficwayValues : ReferenceDataDatabaseUpdateBase
{
    public override string Id =>
        "006.003 Add NotOnTrafficway values";

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // Each type gets its own fixed id (12, 3, 4 and 6). This row uses Code 002 and Order 2,
        // while the other three use Code 000 and Order 0.
        referenceData.AddIfNotPresent(new VehicleTravelDirection(12, RowVersion.Empty)
        {
            Name = "Not on trafficway",
            Code = "002",
            Order = 2,
            IsNotOnTrafficway = true
        });

        referenceData.AddIfNotPresent(new TrafficwayTravelDirection(3, RowVersion.Empty)
        {
            Name = "Not on trafficway",
            Code = "000",
            Order = 0,
            IsNotOnTrafficway = true
        });

        referenceData.AddIfNotPresent(new RoadwayAlignment(4, RowVersion.Empty)
        {
            Name = "Not on trafficway",
            Code = "000",
            Order = 0,
            IsNotOnTrafficway = true
        });

        referenceData.AddIfNotPresent(new RoadwayGrade(6, RowVersion.Empty)
        {
            Name = "Not on trafficway",
            Code = "000",
            Order = 0,
            IsNotOnTrafficway = true
        });
    }
}
