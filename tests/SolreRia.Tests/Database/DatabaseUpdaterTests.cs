/*
 * DatabaseUpdater is given two updates out of order. The test checks that it sorts them by Id,
 * applies each once, and records a single version bump per call that applies something.
 */
using ECrash.Core;
using ECrash.Core.Database;
using ECrash.Core.Database.Updater;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Tests.ReferenceData;

namespace SolreRia.Tests.Database;

public class FirstTestUpdate : ReferenceDataDatabaseUpdateBase
{
    public override string Id => "001 First";

    protected override void ApplyUpdate(ReferenceDataList referenceData) => referenceData.Add(new TestColor(100, RowVersion.Empty) { Name = Id });
}

public class SecondTestUpdate : ReferenceDataDatabaseUpdateBase
{
    /// <summary>
    /// Under ordinal comparison, the space after "001" sorts before the dot, so this update runs
    /// second.
    /// </summary>
    public override string Id => "001.1 Second";

    /// <summary>
    /// This needs id 100 from the first update; run before it, Update would throw
    /// KeyNotFoundException, as ReferenceDataListTests shows.
    /// </summary>
    protected override void ApplyUpdate(ReferenceDataList referenceData) => referenceData.Update<TestColor>(100, x => x.Name += ", " + Id);
}

public class DatabaseUpdaterTests
{
    [Fact]
    public void AppliesEachUpdateOnceInIdOrder()
    {
        var updater = new DatabaseUpdater(new List<IDatabaseUpdate> { new SecondTestUpdate(), new FirstTestUpdate() });
        var list = new ReferenceDataList();

        Assert.Equal(new[] { "001 First", "001.1 Second" }, updater.Update(list));
        Assert.Equal("001 First, 001.1 Second", list.GetById<TestColor>(100).Name);
        // Two updates applied in one call leave the version at 1, not 2.
        Assert.Equal(new RowVersion(1), list.Version);

        // Both ids are already recorded on the list, so nothing runs and the version stays at 1.
        Assert.Empty(updater.Update(list));
        Assert.Equal(new RowVersion(1), list.Version);
    }
}
