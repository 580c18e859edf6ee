using ECrash.Core.Ioc;
using ECrash.Core.Models.ReferenceData;

namespace ECrash.Core.Database.Updater;

/// <summary>
/// Applies to reference data the database updates not yet applied to it, in ordinal order of their ids, and records them
/// in the data (<see cref="ReferenceDataList.AppliedUpdates" />), so that data saved with its applied ids get none twice.
/// </summary>
[Singleton]
public class DatabaseUpdater
{
    private readonly IList<IDatabaseUpdate> _updates;

    public DatabaseUpdater(IList<IDatabaseUpdate> updates)
    {
        _updates = updates;
    }

    /// <summary>
    /// Applies the updates not yet applied; moves the data's <see cref="ReferenceDataList.Version" /> on when it applied any.
    /// Returns the ids of the updates applied, in the order applied.
    /// </summary>
    public IList<string> Update(ReferenceDataList referenceData)
    {
        ArgumentNullException.ThrowIfNull(referenceData);

        var duplicate = _updates.GroupBy(update => update.Id, StringComparer.Ordinal).FirstOrDefault(group => group.Count() > 1);
        if (duplicate != null)
        {
            throw new InvalidOperationException($"Several database updates have the id \"{duplicate.Key}\": {string.Join(", ", duplicate.Select(update => update.GetType().FullName))}.");
        }

        var applied = new List<string>();

        try
        {
            foreach (var update in _updates.OrderBy(update => update.Id, StringComparer.Ordinal))
            {
                if (referenceData.AppliedUpdates.Contains(update.Id))
                {
                    continue;
                }

                update.Apply(referenceData);
                referenceData.AppliedUpdates.Add(update.Id);
                applied.Add(update.Id);
            }
        }
        finally
        {
            // the data changed even when a later update failed
            if (applied.Count > 0)
            {
                referenceData.Version = referenceData.Version.Next();
            }
        }

        return applied;
    }
}
