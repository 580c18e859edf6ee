namespace ECrash.Core.Models.ReferenceData;

/// <summary>
/// Holds the program's reference data, and the values of it in effect at each document's epoch.
/// </summary>
public interface IReferenceDataCache
{
    /// <summary>
    /// Puts a new list of reference data in place of the one held.
    /// </summary>
    void Update(ReferenceDataList referenceData);

    /// <summary>
    /// All the reference data held.
    /// </summary>
    ReferenceDataList GetAll();

    /// <summary>
    /// The reference data in effect at an epoch (now, for a document without an epoch).
    /// </summary>
    ReferenceDataFilter GetFiltered(DateTime? epoch);
}
