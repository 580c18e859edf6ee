/*
 * Tests the ReferenceDataList. It is written to JSON and read back, with an unknown type added to
 * the JSON, and must keep its version, applied updates, both types and each value's fields. The
 * tests also cover changing a value by id, the errors for a missing or duplicate id, and a
 * ReferenceDataFilter keeping only the values in effect on a date. TestColor stores its Hex in the
 * base class's Fields dictionary rather than in a field of its own.
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SolreRia.Tests.ReferenceData;

public class TestColor : ReferenceDataBase
{
    public TestColor(int id, RowVersion version) : base(id, version)
    {
    }

    /// <summary>
    /// Ignored by JSON so that the value is written only once, inside Fields; the round trip still
    /// brings Hex back through Fields.
    /// </summary>
    [JsonIgnore]
    public string? Hex
    {
        get => GetFieldValue<string?>("Hex");
        set => Fields["Hex"] = value;
    }
}

public class TestShape : ReferenceDataBase
{
    public TestShape(int id, RowVersion version) : base(id, version)
    {
    }
}

public class ReferenceDataListTests
{
    private static ReferenceDataList CreateList()
    {
        // Version 7, one applied update, and three values across two types.
        var list = new ReferenceDataList { Version = new RowVersion(7) };
        list.AppliedUpdates.Add("001 First");
        list.Add(new TestColor(1, RowVersion.Empty) { Code = "R", Name = "Red", Order = 1.5, Hex = "#FF0000", Tags = { "Warm" } });
        list.Add(new TestColor(2, RowVersion.Empty) { Code = "U", Name = "Unknown", IsUnknown = true, ExpirationVersion = new Version(1, 13, 0, 0) });
        list.Add(new TestShape(5, new RowVersion(3)) { Code = "SQ", Name = "Square", EffectiveDate = new DateTime(2020, 1, 1) });
        return list;
    }

    [Fact]
    public void SurvivesJsonRoundTrip()
    {
        var writer = new StringWriter();
        JsonSerializer.CreateDefault().Serialize(writer, CreateList());
        var json = JObject.Parse(writer.ToString());
        // An entry for a type that doesn't exist. The Keys assertion shows that reading skips it.
        json["NoSuchType"] = new JArray(new JObject());

        var read = json.ToObject<ReferenceDataList>()!;

        Assert.Equal(new RowVersion(7), read.Version);
        Assert.Equal(new[] { "001 First" }, read.AppliedUpdates);
        Assert.Equal(new[] { nameof(TestColor), nameof(TestShape) }, read.ReferenceData.Keys);
        var red = read.GetById<TestColor>(1);
        Assert.Equal(("R", "Red", 1.5, "#FF0000"), (red.Code, red.Name, red.Order, red.Hex));
        Assert.Equal(new[] { "Warm" }, red.Tags);
        Assert.True(read.GetById<TestColor>(2).IsUnknown);
        Assert.Equal(new Version(1, 13, 0, 0), read.GetById<TestColor>(2).ExpirationVersion);
        var square = read.GetById<TestShape>(5);
        Assert.Equal((new RowVersion(3), new DateTime(2020, 1, 1)), (square.Version, square.EffectiveDate));
    }

    [Fact]
    public void UpdateChangesTheValueOfAnId()
    {
        var list = CreateList();

        list.Update<TestColor>(1, x => x.Name = "Crimson");
        // This overload takes the value itself rather than a type and id.
        list.Update(list.GetById<TestShape>(5), x => x.AddTags("Angular"));

        Assert.Equal("Crimson", list.GetById<TestColor>(1).Name);
        Assert.Contains("Angular", list.GetById<TestShape>(5).Tags);
        // A missing id throws KeyNotFoundException.
        Assert.Throws<KeyNotFoundException>(() => list.Update<TestColor>(9, x => x.Name = "None"));
        // Adding a second value with an existing id of the same type throws
        // InvalidOperationException.
        Assert.Throws<InvalidOperationException>(() => list.Add(new TestColor(1, RowVersion.Empty)));
    }

    [Fact]
    public void FilterKeepsTheValuesInEffect()
    {
        var list = CreateList();
        // Colors 2 and 3 are both unknown, but only 3 carries the default unknown tag, and
        // GetUnknown is expected to return it.
        list.Add(new TestColor(3, RowVersion.Empty) { IsUnknown = true, Tags = { CommonTags.Default(ReferenceDataBase.UnknownTag) } });

        var filter = new ReferenceDataFilter(list, new DateTime(2019, 6, 1));

        Assert.Equal(3, filter.GetUnknown<TestColor>()!.Id);
        // Red, the only color given an Order (1.5), is expected after the other two. Color 2 still
        // appears: it expires at version 1.13, but this filter is given only a date.
        Assert.Equal(new[] { 2, 3, 1 }, filter.Get<TestColor>().Select(x => x.Id));
        // Square takes effect on 2020-01-01, so a filter dated 2019-06-01 leaves it out and one
        // dated 2024-01-01 keeps it.
        Assert.Null(filter.GetFirstOrDefault<TestShape>("SQ"));
        Assert.NotNull(new ReferenceDataFilter(list, new DateTime(2024, 1, 1)).GetFirstOrDefault<TestShape>("SQ"));
    }
}
