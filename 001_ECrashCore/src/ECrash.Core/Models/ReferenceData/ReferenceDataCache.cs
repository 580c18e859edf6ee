using System.Collections.Concurrent;
using ECrash.Core.Ioc;

namespace ECrash.Core.Models.ReferenceData;

/// <summary>
/// Holds the program's reference data, with one filter kept per epoch asked for (until the data change).
/// </summary>
[Singleton]
public class ReferenceDataCache : IReferenceDataCache
{
    private const int MaximumFilterCount = 256;

    private State _state = new(new ReferenceDataList());

    public void Update(ReferenceDataList referenceData)
    {
        ArgumentNullException.ThrowIfNull(referenceData);
        _state = new State(referenceData);
    }

    public ReferenceDataList GetAll() => _state.ReferenceData;

    public ReferenceDataFilter GetFiltered(DateTime? epoch)
    {
        var state = _state;

        // a document without an epoch takes today's values
        var moment = epoch ?? DateTime.Today;

        if (state.Filters.TryGetValue(moment, out var filter))
        {
            return filter;
        }

        if (state.Filters.Count >= MaximumFilterCount)
        {
            state.Filters.Clear();
        }

        return state.Filters.GetOrAdd(moment, _ => new ReferenceDataFilter(state.ReferenceData, moment));
    }

    private sealed class State
    {
        public State(ReferenceDataList referenceData)
        {
            ReferenceData = referenceData;
        }

        public ReferenceDataList ReferenceData { get; }

        public ConcurrentDictionary<DateTime, ReferenceDataFilter> Filters { get; } = new();
    }
}
