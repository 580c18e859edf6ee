/*
 * Gives every VehicleBodyType in the reference data a HelpTopic built from its own Code, by
 * iterating the rows from GetAllDataOfType and changing each one through referenceData.Update.
 */
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V006;

public class AddHelpTopicsToVehicleBodyType : ReferenceDataDatabaseUpdateBase
{
    public override string Id =>
        "006.001 Add HelpTopic values to VehicleBodyType";

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        foreach (var vehicleBodyType in referenceData.GetAllDataOfType<VehicleBodyType>())
        {
            referenceData.Update(vehicleBodyType, x =>
            {
                // The topic is the literal prefix BodyType joined to the Code, so a row with Code
                // 401 gets BodyType401; a null Code gives just BodyType.
                x.HelpTopic = "BodyType" + x.Code;
            });
        }
    }
}
