using System.Collections.Generic;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V001;

/// <summary>
///     Represents an update to add the CasId column to the Agency data.
/// </summary>
public class AddCasIdToAgencyReferenceData : AddOrUpdateFromJsonReferenceDataUpdateBase
{
    /// <inheritdoc />
    public override string Id => "001.1 Add CasId to Agency reference data";

    /// <inheritdoc />
    protected override IEnumerable<ReferenceDataBase> LoadUpdatedReferenceData()
    {
        // Passing this type anchors where the embedded Agency json is looked up, so moving or
        // renaming this class or the file can break the load.
        return LoadReferenceDataTypeFromEmbeddedJsonFile<Agency>(GetType(), "ReferenceData.Agency.json");
    }
}
