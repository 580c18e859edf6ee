/*
 * Supplies ParishBorder records read from an embedded JSON file to a base class that adds or
 * updates them.
 */
namespace SolreRia.Core.Database.Updater.Updates.V002;

using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using System.Collections.Generic;

public class UpdateParishBorderPoints : AddOrUpdateFromJsonReferenceDataUpdateBase
{
    public override string Id => "002 Update Parish Border Points";

    protected override IEnumerable<ReferenceDataBase> LoadUpdatedReferenceData()
    {
        // GetType() passes the runtime type of this update, which the loader receives together
        // with the file name ParishBorder.json.
        return LoadReferenceDataTypeFromEmbeddedJsonFile<ParishBorder>(GetType(), "ParishBorder.json");
    }
}
