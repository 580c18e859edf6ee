/*
 * Sets HasTrafficControlDevices on one JunctionLocation record.
 */
namespace SolreRia.Core.Database.Updater.Updates.V002;

using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Database.Updater.Updates;

public class UpdateJunctionLocationRailwayGradeCrossing : ReferenceDataDatabaseUpdateBase
{
    public override string Id => "002 Update JunctionLocation 106 to add TrafficControlDevices tag";

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // The target is the record with Id 8; the number 106 in the Id string does not appear in
        // the code, so the selection rests on this Id alone.
        referenceData.Update<JunctionLocation>(8, x =>
        {
            x.HasTrafficControlDevices = true;
        });
    }
}
