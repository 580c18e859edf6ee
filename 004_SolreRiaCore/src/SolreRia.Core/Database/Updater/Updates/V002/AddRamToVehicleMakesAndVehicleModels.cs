/*
 * Adds the Ram vehicle make and seven Ram vehicle models to the reference data. The make's Name
 * and Code are held in two locals that every model copies into Make and MakeCode, which is how
 * each model points at its make. Three counters, advanced with prefix increments and compound
 * assignment inside each initializer, give the models consecutive Ids, Codes and Orders, so the
 * calls depend on running in this order.
 */
namespace SolreRia.Core.Database.Updater.Updates.V002;

using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;

public class AddRamToVehicleMakesAndVehicleModels : ReferenceDataDatabaseUpdateBase
{
    public override string Id => "002.11 Add RAM to Vehicle Makes and Vehicle Models";

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // Shared with every model below; changing either value here changes the make and all its
        // models together.
        var ramVehicleMakeName = "Ram";
        var ramVehicleMakeCode = "135";
        // The make's Id 135 matches its Code "135"; unlike the Highway updates, this
        // AddIfNotPresent call takes no type-name argument.
        referenceData.AddIfNotPresent(
            new VehicleMake(135, RowVersion.Empty)
                {
                    Name = ramVehicleMakeName,
                    Code = ramVehicleMakeCode,
                    Abbreviation = ["RAM"],
                    NhtsaValueIds = ["496"],
                    FarsCode = "07",
                    Order = 19750,
                });

        // Starting values sit one step below the first number used: ++ runs before use, so the
        // first model gets Id 1463 and Code "1463", and Order 1562000 + 1000 = 1563000.
        var vehicleModelCount = 1462;
        var vehicleModelCode = 1462;
        var vehicleModelOrder = 1562_000;

        // Prefix ++ and += both yield the updated value, so each entry reads every counter after
        // it has been advanced; the seven entries end at Id and Code 1469 and Order 1569000.
        referenceData.AddIfNotPresent(new VehicleModel(++vehicleModelCount, RowVersion.Empty)
            {
                Name = "1500",
                Code = (++vehicleModelCode).ToString(),
                NhtsaValueIds = ["13620"],
                Make = ramVehicleMakeName,
                MakeCode = ramVehicleMakeCode,
                Order = vehicleModelOrder += 1000,
            });

        referenceData.AddIfNotPresent(new VehicleModel(++vehicleModelCount, RowVersion.Empty)
            {
                Name = "2500",
                Code = (++vehicleModelCode).ToString(),
                NhtsaValueIds = ["13621"],
                Make = ramVehicleMakeName,
                MakeCode = ramVehicleMakeCode,
                Order = vehicleModelOrder += 1000,
            });

        referenceData.AddIfNotPresent(new VehicleModel(++vehicleModelCount, RowVersion.Empty)
            {
                Name = "3500",
                Code = (++vehicleModelCode).ToString(),
                NhtsaValueIds = ["13622"],
                Make = ramVehicleMakeName,
                MakeCode = ramVehicleMakeCode,
                Order = vehicleModelOrder += 1000,
            });

        referenceData.AddIfNotPresent(new VehicleModel(++vehicleModelCount, RowVersion.Empty)
            {
                Name = "Promaster City",
                Code = (++vehicleModelCode).ToString(),
                NhtsaValueIds = ["2050"],
                Make = ramVehicleMakeName,
                MakeCode = ramVehicleMakeCode,
                Order = vehicleModelOrder += 1000,
            });
        
        referenceData.AddIfNotPresent(new VehicleModel(++vehicleModelCount, RowVersion.Empty)
            {
                Name = "Promaster",
                Code = (++vehicleModelCode).ToString(),
                NhtsaValueIds = ["13627", "13628", "13629"],
                Make = ramVehicleMakeName,
                MakeCode = ramVehicleMakeCode,
                Order = vehicleModelOrder += 1000,
            });

        // Other and Unknown carry FarsCodes instead of NhtsaValueIds, and only Other sets
        // RequiresDescription.
        referenceData.AddIfNotPresent(new VehicleModel(++vehicleModelCount, RowVersion.Empty)
            {
                Name = "Other",
                Code = (++vehicleModelCode).ToString(),
                RequiresDescription = true,
                Make = ramVehicleMakeName,
                MakeCode = ramVehicleMakeCode,
                Order = vehicleModelOrder += 1000,
                FarsCodes = ["498", "998"],
            });

        // Unknown is flagged with IsUnknown; a model added after it would continue at Id 1470 and
        // Order 1570000.
        referenceData.AddIfNotPresent(new VehicleModel(++vehicleModelCount, RowVersion.Empty)
            {
                Name = "Unknown",
                Code = (++vehicleModelCode).ToString(),
                IsUnknown = true,
                Make = ramVehicleMakeName,
                MakeCode = ramVehicleMakeCode,
                Order = vehicleModelOrder += 1000,
                FarsCodes = ["499", "999"],
            });
    }
}
