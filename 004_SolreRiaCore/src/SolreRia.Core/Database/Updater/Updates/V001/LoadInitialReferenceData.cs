using System.Collections.Generic;
using System.Text.RegularExpressions;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V001;

/// <summary>
///     Represents the initial reference data update. This will load all the reference data from the embedded
///     json files in the V001/ReferenceData directory.
/// </summary>
public class LoadInitialReferenceData : AddOrUpdateFromJsonReferenceDataUpdateBase
{
    /// <summary>
    /// Only resources sitting directly under the V001 ReferenceData folder match. The captured file
    /// name becomes the reference data type name.
    /// </summary>
    private static readonly Regex ResourceRegex =
        new(@"^SolreRia\.Core\.Database\.Updater\.Updates\.V001\.ReferenceData\.(\w+)\.json$");

    /// <inheritdoc />
    public override string Id => "001 Initial Reference Data";

    /// <inheritdoc />
    protected override IEnumerable<ReferenceDataBase> LoadUpdatedReferenceData()
    {
        return LoadReferenceDataTypesFromEmbeddedJsonFiles(GetType().Assembly, x =>
        {
            var match = ResourceRegex.Match(x);
            // Returning null leaves any resource with another folder or name out of this load.
            if (!match.Success)
                return null;
            return match.Groups[1].Value;
        });
    }
}
