using ECrash.Core.Models.ReferenceData;

namespace ECrash.Core.Database;

/// <summary>
/// An update of the program's data, applied once, in order of <see cref="Id" />.
/// </summary>
public interface IDatabaseUpdate
{
    string Id { get; }

    /// <summary>
    /// Applies the update to the reference data.
    /// </summary>
    void Apply(ReferenceDataList referenceData);
}
