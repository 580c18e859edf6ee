using ECrash.Core.Models.ReferenceData;

namespace ECrash.Core.Database.Updater.Updates;

/// <summary>
/// Base class of an update of the reference data.
/// </summary>
public abstract class ReferenceDataDatabaseUpdateBase : IDatabaseUpdate
{
    public abstract string Id { get; }

    public void Apply(ReferenceDataList referenceData)
    {
        ArgumentNullException.ThrowIfNull(referenceData);
        ApplyUpdate(referenceData);
    }

    /// <summary>
    /// Changes the reference data.
    /// </summary>
    protected abstract void ApplyUpdate(ReferenceDataList referenceData);

    public override string ToString() => Id;
}
