using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V002;

/// <summary>
///     Represents an update to remove the Trailer tag from VehicleConfiguration and add NoTrailer for the proper
///     item.
/// </summary>
public class UpdateVehicleConfigurationRemoveTrailerAddNoTrailer : ReferenceDataDatabaseUpdateBase
{
    /// <inheritdoc />
    public override string Id => "002.4 Update vehicle configuration remove Trailer add NoTrailer";

    /// <inheritdoc />
    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // Trailer is removed from every VehicleConfiguration, not just from entries known to carry
        // it, so no entry keeps the old tag.
        foreach (var item in referenceData.GetAllDataOfType<VehicleConfiguration>())
        {
            referenceData.Update(item, x =>
            {
                x.RemoveTags("Trailer");
            });
        }
        // NoTrailer goes on id 7 only.
        referenceData.Update<VehicleConfiguration>(7, x =>
        {
            x.AddTags("NoTrailer");
        });
    }
}
