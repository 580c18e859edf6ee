/*
 * Appends a tag built by CommonTags.Default with the text No to the Tags collection of the
 * TrafficwayDivision row with id 1, through referenceData.Update.
 */
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V006;

public class UpdateTrafficwayDivisionDefaultNo : ReferenceDataDatabaseUpdateBase
{
    public override string Id =>
        "006.004 Update TrafficwayDivision DefaultNo";

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        referenceData.Update<TrafficwayDivision>(1, x =>
        {
            x.Tags.Add(CommonTags.Default("No"));
        });
    }
}
