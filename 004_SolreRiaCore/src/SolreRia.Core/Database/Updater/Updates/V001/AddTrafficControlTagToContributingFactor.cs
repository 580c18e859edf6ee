using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V001;

/// <summary>
///     Represents an update to put the "TrafficControl" tag on the "Traffic signal malfunction" contributing factor.
/// </summary>
public class AddTrafficControlTagToContributingFactor : ReferenceDataDatabaseUpdateBase
{
    /// <inheritdoc />
    public override string Id => "001.6 Add TrafficControl tag to ContributingFactor";

    /// <inheritdoc />
    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // Id 10 is taken to be the traffic signal malfunction factor. If that id ever names
        // another factor, the flag lands on the wrong row.
        referenceData.Update(referenceData.GetById<ContributingFactor>(10), x => x.IsTrafficControl = true);
    }
}
