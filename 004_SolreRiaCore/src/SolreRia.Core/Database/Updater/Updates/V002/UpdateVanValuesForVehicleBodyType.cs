/*
 * Renames three VehicleBodyType records, ids 2, 21 and 22, so that each passenger van option
 * states its seat range; only Name changes.
 */
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V002;

/// <summary>
///     Represents an update to rename the vans which previously weren't specific in VehicleBodyType
/// </summary>
public class UpdateVanValuesForVehicleBodyType : ReferenceDataDatabaseUpdateBase
{
    /// <inheritdoc />
    public override string Id => "002.3 Update van options in VehicleBodyType";

    /// <inheritdoc />
    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // The three ranges (under 9, 9 to 15, and 16 or more) do not overlap, so any seat count
        // fits exactly one option.
        referenceData.Update<VehicleBodyType>(2, x =>
        {
            x.Name = "Passenger van / Minivan (less than 9 seats)";
        });
        referenceData.Update<VehicleBodyType>(21, x =>
        {
            x.Name = "Passenger van (9-15 seats)";
        });
        referenceData.Update<VehicleBodyType>(22, x =>
        {
            x.Name = "Passenger van (16+ seats)";
        });
    }
}
